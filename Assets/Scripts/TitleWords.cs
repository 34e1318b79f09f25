/*
 * Builds the end-of-run score screen. Start fills the fixed labels with localized messages, sets
 * the five counters to 0 and copies their targets from GameManager. Update then counts each
 * counter up in turn, playing a sound as the first two finish. Start also copies the static
 * numUsed and resets it.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;
using System.Collections.Generic;

[System.Serializable]
public class TitleWords : MonoBehaviour
{
	public LocalizationDBLoader lDB;
	public UILabel labelScore;
	public UILabel labelDistance;
	public UILabel labelSentence;
	public UILabel labelDiam;
	public UILabel labelmetres;
	public UILabel labelAnnees;
	public UILabel labelMois;
	public UILabel labelSemaine;
	public UILabel labelRejouer;
	public UILabel labelRetour;
	public UILabel labelDiamNumber;
	public UILabel labelmetresNumber;
	public UILabel labelAnneesNumber;
	public UILabel LabelMoisNumber;
	public UILabel LabelSemNumber;
	public UILabel LabelMoreDiamands;
	public UILabel LabelMenu;
	/// <summary>
	/// This counts frames, not seconds; counting starts only once it passes 30.
	/// </summary>
	public int time;
	public AudioClip Score_Dim;
	public AudioClip Score_Distance;
	public int currentNumber;
	/// <summary>
	/// Targets indexed by currentLabel: 0 diamondNumber, 1 distance, 2 score_year, 3 score_month, 4
	/// score_day. The same index picks the label that Update's switch writes.
	/// </summary>
	int[] maxNumbers = new int[5];
	public int currentLabel;
	/// <summary>
	/// Static, so it is shared by all instances; Start copies it into numUses and then sets it back
	/// to 0.
	/// </summary>
	static public int numUsed;
	public string langue= "en";
	
	public void  Start (){
	 LocCtrl.i.LoadDB();
	 labelScore.text= LocCtrl.i.db.GetMessage(437);
	 labelDistance.text=LocCtrl.i.db.GetMessage(470);
	 labelSentence.text= LocCtrl.i.db.GetMessage(438);
	 labelDiam.text=LocCtrl.i.db.GetMessage(8);
	 labelmetres.text=LocCtrl.i.db.GetMessage(4);
	 labelAnnees.text=LocCtrl.i.db.GetMessage(5);
	 labelMois.text=LocCtrl.i.db.GetMessage(6);
	 labelSemaine.text=LocCtrl.i.db.GetMessage(7);
	 labelRejouer.text=LocCtrl.i.db.GetMessage(471);
	 labelRetour.text= LocCtrl.i.db.GetMessage(58);
	 LabelMoreDiamands.text= LocCtrl.i.db.GetMessage(11);
	 LabelMenu.text= LocCtrl.i.db.GetMessage(537);
	
	 labelDiamNumber.text= "0";
	 labelmetresNumber.text= "0";
	 labelAnneesNumber.text= "0";
	 LabelMoisNumber.text="0";
	 LabelSemNumber.text="0";
	
	 maxNumbers[0] = GameManager.diamondNumber;
	 // Distance is truncated here but rounded for score1 below, so 12.6 counts up to 12 while
	 // score1 becomes 13.
	 maxNumbers[1] = (int)GameManager.distance;
	 maxNumbers[2] = GameManager.score_year;
	 maxNumbers[3] = GameManager.score_month;
	 maxNumbers[4]= GameManager.score_day;
	 
	 int score1 = (int)Mathf.Round(GameManager.distance);
	 int numUses = numUsed;
	 
	 var epFlurryCustomEventParamsDic = new Dictionary<String, String>();
	 
	 if (score1 <= 300)
	 {
	    epFlurryCustomEventParamsDic.Add("Scale", "0-300");
		epFlurryCustomEventParamsDic.Add("Number of Continues used",numUses.ToString());
	 }
	 else if (score1 >300 && score1<=600)
	 {
	    epFlurryCustomEventParamsDic.Add("Scale", "300-600");
		epFlurryCustomEventParamsDic.Add("Number of Continues used",numUses.ToString());
	 }
	  else if (score1 >600 && score1<=1000)
	 {
	    epFlurryCustomEventParamsDic.Add("Scale", "600-1000");
		epFlurryCustomEventParamsDic.Add("Number of Continues used",numUses.ToString());
	 }
	  else if (score1 >1000 && score1<=1500)
	 {
	    epFlurryCustomEventParamsDic.Add("Scale", "1000-1500");
		epFlurryCustomEventParamsDic.Add("Number of Continues used",numUses.ToString());
	 }
	  else if (score1 >1200)
	 {
	    epFlurryCustomEventParamsDic.Add("Scale", "1200++");
		epFlurryCustomEventParamsDic.Add("Number of Continues used",numUses.ToString());
	 }

	 numUsed = 0;
	 
	}
	
	public void  Update (){
	
	  // Counting ends when currentLabel reaches 5, while time keeps growing every frame.
	  if(time>30 && currentLabel<5)
	  {
         if(currentNumber<(maxNumbers[currentLabel]))
         {
            // Small targets step by 3 per frame, so a target of 5 shows 03 and then clamps to 05.
            // Larger targets add deltaTime times the target, which reaches it in about one second:
            // at 60 fps a target of 600 gains 10 per frame.
            if(maxNumbers[currentLabel] < 200)
            {   
            currentNumber+=3;
            }
            else
            {
            currentNumber = (int)(currentNumber + Time.deltaTime * maxNumbers[currentLabel]);
            }
            
            // The clamp stops an overshoot, such as 6 against a target of 5, from being shown.
            if(currentNumber >= maxNumbers[currentLabel])
            {
                currentNumber = maxNumbers[currentLabel];
            }
          switch(currentLabel)
          {
             case 0:
                // Values below 10 get a leading zero, so 7 shows as 07.
                if(currentNumber<10)
                labelDiamNumber.text = "0"+currentNumber;
                else
                labelDiamNumber.text = ""+currentNumber;
             break;
             
             case 1:
                if(currentNumber<10)
                labelmetresNumber.text = "0"+currentNumber;
                else
                labelmetresNumber.text = ""+currentNumber;
             break;
             
             case 2:
               if(currentNumber<10)
               labelAnneesNumber.text = "0"+currentNumber;
               else
               labelAnneesNumber.text = ""+currentNumber;
             break;
             
             case 3:
              if(currentNumber<10)
              LabelMoisNumber.text = "0"+currentNumber;
              else
              LabelMoisNumber.text = ""+currentNumber;
             break;
             
             case 4:
              if(currentNumber<10)
              LabelSemNumber.text = "0"+currentNumber;
              else
              LabelSemNumber.text = ""+currentNumber;
             break;
          }
         }
         else
         {
            // This runs on the frame after the target is shown. With a target of 0 or below it
            // runs at once, which leaves the label at its initial "0".
            switch(currentLabel)
            {
               case 0:
               if(PlayerPrefs.GetInt("Options Sound")== 1){
		    	  NGUITools.PlaySound(Score_Dim, 1f, 1f);
		    	  }
               break;
               
               case 1:
               if(PlayerPrefs.GetInt("Options Sound")== 1){
               NGUITools.PlaySound(Score_Distance,1f,1f);
               }
               break;
            }
            
         // currentNumber is reset so the next label counts up from zero.
         currentLabel ++;
         currentNumber=0;
         }
      }
	  
	  time ++;
	}
}
