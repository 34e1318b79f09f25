/*
 * Runs an endless fade cycle on the free-diamonds promotion, but only while the Under13 preference
 * is 0 and the build is freemium. Start loads localisation and sets the label text. Each step
 * starts a 0.4 s TweenAlpha whose finish callback names the next step: disableLabel,
 * displayDiamands, displayLabel, lazyAction, then disableLabel again.
 */
using UnityEngine;
using System.Collections;

public class Diamonds : MonoBehaviour
{
    public GameObject m_Diamonds_Yes_Backgruond;
    public GameObject m_Diamonds_No_Backgruond;
	public GameObject labelGetFreeDiamands;
    
	private bool m_IsDispalyDiamonds;
	private float duration = 0.4f;
	
	void Start ()
	{
        LocCtrl.i.LoadDB();
		((UILabel) labelGetFreeDiamands.GetComponent("UILabel")).text = (LocCtrl.i.db.GetMessage(21));
		
		m_IsDispalyDiamonds = false;
	}

    void Update()
    {	
	   // The flag lets Update start the cycle only once; tween callbacks drive every later step.
	   if(!m_IsDispalyDiamonds)
	   {
		 m_IsDispalyDiamonds = true;
	     disableLabel();
	   }
	}
	
	void disableLabel()
	{
		if(PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
	    {
		   TweenAlpha Alpha = TweenAlpha.Begin(labelGetFreeDiamands,duration,0);
		   TweenAlpha.Begin(m_Diamonds_No_Backgruond, duration, 0);
	       Alpha.eventReceiver = gameObject;
           Alpha.callWhenFinished = "displayDiamands";		
		}
	}
	
	void displayLabel()
	{	
		if(PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
	    {
		   TweenAlpha Alpha = TweenAlpha.Begin(labelGetFreeDiamands,duration,1);
		   TweenAlpha.Begin(m_Diamonds_No_Backgruond, duration, 1);
	       Alpha.eventReceiver = gameObject;
           Alpha.callWhenFinished = "lazyAction";
		}
	}
	
	void displayDiamands()
	{
		if(PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
	    {
		   TweenAlpha Alpha = TweenAlpha.Begin(m_Diamonds_Yes_Backgruond,duration,1);
	       Alpha.eventReceiver = gameObject;
           Alpha.callWhenFinished = "displayLabel";
		}
	}

    void lazyAction()
    {
		if(PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
	    {
	   	   // The label is already at alpha 1 from displayLabel, so this tween only holds for 0.4 s
	   	   // before the next fade-out.
	   	   TweenAlpha Alpha = TweenAlpha.Begin(labelGetFreeDiamands,duration,1);
	       Alpha.eventReceiver = gameObject;
           Alpha.callWhenFinished = "disableLabel";
		}
    }


    IEnumerator WaitFiveSeconds()
    {
        yield return new WaitForSeconds(5);        
    }
}
