/*
 * Fills a mission overview with three localized mission rows. Start loads the database, and
 * Display, which must be called separately, shows each mission in one of two panels: a completed
 * panel with its diamond reward, or an unfinished panel with its description and, for some mission
 * ids, the amount still left.
 */
using System;
[Serializable]
public class LookMissionsLoc :  UnityEngine.MonoBehaviour {
 public LocalizationDBLoader lDB;
 public UILabel[] missionNames = new UILabel[3];
   public UnityEngine.GameObject[] notPassArray = new UnityEngine.GameObject[3];
   public UnityEngine.GameObject[] passArray = new UnityEngine.GameObject[3];
   /// <summary>
   /// Formats a remaining amount. Values below 10 get a leading zero (7 gives 07), values from 10
   /// to 100 print as they are, and values above 100 become thousands with one decimal. Zero or
   /// less logs an error and returns the error text.
   /// </summary>
   private string NumProcess(float num){
 	string theString;
	if (num <= 0)
	{
        UnityEngine.Debug.LogError("Error in LookMissionLoc (NumProcess function) : num <= 0");
		theString = "Error in LookMissionLoc (NumProcess function) : num <= 0";
	}
	else if (num < 10)
    {
		theString = "0"+num.ToString() ;
    }
	else if (num > 100)
    {
        // Worked example: 1340 gives 13.4, which rounds to 13, so the result is 1.3; 2000 gives a
        // whole 2, printed as 02.
        float f = (float)(System.Math.Round(num / 1000*10)/10);//方案一 四舍五入取一位小数
		
		if(f%1==0) 
			theString = "0"+f.ToString();
		else 
			theString = f.ToString();
			
    }
	else
	{
		theString = num.ToString();
	}
	return theString;
 }
  public virtual void Start() {
 LocCtrl.i.LoadDB();
  }

  /// <summary>
  /// Row texts come from message 439 or 203 plus the mission index. Both panels are hidden first,
  /// so only the matching one shows.
  /// </summary>
  public virtual void Display() {
    for (int i = 0; i < 3; i++)
        {
            UILabel missionNameLabel = missionNames[i];
            missionNameLabel.text = LocCtrl.i.db.GetMessage(439 + MissionManager.MissionIndex[i]);
            notPassArray[i].SetActive(false);
            passArray[i].SetActive(false);
            // 显示已完成或尚未完成的任务
            if (MissionManager.IsPassMission[i])
            {
                passArray[i].SetActive(true);
				passArray[i].transform.FindChild("LabelComplate").GetComponent<UILabel>().text = LocCtrl.i.db.GetMessage(469);
                passArray[i].transform.FindChild("LabelRemNum").GetComponent<UILabel>().text = "+ " + ItemsValueHandler.GetMissionDia(MissionManager.MissionIndex[i]);
            }
            else
            {
                notPassArray[i].SetActive(true);
                notPassArray[i].transform.FindChild("MissionText").GetComponent<UILabel>().text = LocCtrl.i.db.GetMessage(203 + MissionManager.MissionIndex[i]);
				// theIndex is the 1-based mission id. Each listed id computes its target minus
				// progress, e.g. id 8 with distance 1250 gives 750. Ids not listed keep -1 and
				// hide the remaining-amount labels, and so does a computed result of exactly -1.
				int theIndex = MissionManager.MissionIndex[i]+1;
			int a = -1;
			if (theIndex == 1)a = 50 - GameManager.diamondNumber;
			if (theIndex == 3)a = 3 - MissionManager.BitByDogNum;
			if (theIndex == 4)a = 10 - MissionManager.UseOilNum;
			if (theIndex == 5)a = 20 - MissionManager.JumpToPlatfomNum;
			if (theIndex == 7)a = 5 - MissionManager.EscapeFromGuardNum;
			
			if (theIndex == 8)a = (int) (2000 - GameManager.distance);
			if (theIndex == 9)a = 3 - MissionManager.StepOnCleanerNum;
			if (theIndex == 10)a = 5 - DiamondsCatchHandle.GetCurContinPerNum();
			if (theIndex == 12)a = (int) (5000 - GameManager.distance);
			if (theIndex == 13)a = 5 - MissionManager.StepOnDogNum;
			if (theIndex == 15)a = 5 - MissionManager.DestroyStatueNum;
			if (theIndex == 20)a = 20 - GameManager.diamondNumber;
			if (theIndex == 21)a = 5 - MissionManager.JumpToPlatfomNum;
			if (a != -1){
				notPassArray[i].transform.FindChild("StillLabel_1").GetComponent<UILabel>().text = LocCtrl.i.db.GetMessage(75);
                notPassArray[i].transform.FindChild("StillLabel_2").GetComponent<UILabel>().text = LocCtrl.i.db.GetMessage(76);
                notPassArray[i].transform.FindChild("StillNum").GetComponent<UILabel>().text = NumProcess(a); 
			}
			else
			{
				notPassArray[i].transform.FindChild("StillLabel_1").gameObject.SetActive(false);
                notPassArray[i].transform.FindChild("StillLabel_2").gameObject.SetActive(false);
                notPassArray[i].transform.FindChild("StillNum").gameObject.SetActive(false);
            }
            }
        }

  }
  public virtual void Update() {
  }

  public virtual void Main() {}
}
