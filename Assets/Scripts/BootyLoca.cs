/*
 * Fills the booty screen's labels with localized text once in Start: the shared LocCtrl database
 * is loaded first, then each label receives the message for a fixed id.
 */
using UnityEngine;

[System.Serializable]
public class BootyLoca : MonoBehaviour {	
	public LocalizationDBLoader lDB;
	
	public UILabel labelOutfits;
	public UILabel labelBonus;
	public UILabel labelGizmos;
	public UILabel labelSkills;
	public UILabel labelAchievements;
	public UILabel labelColletions;
	public UILabel labelStats;
	public UILabel labelBuyD;
	public UILabel labelMyBooty;
	public UILabel labelBackToMenu;
	public UILabel labelSmallRedBarText;
	
	public string langue="en";
	// Use this for initialization
	public virtual void Start () {
		// Loading must come before the GetMessage calls below, which read LocCtrl.i.db.
		LocCtrl.i.LoadDB();		
		
		labelOutfits.text = LocCtrl.i.db.GetMessage(38);
		labelBonus.text = LocCtrl.i.db.GetMessage(39);
		labelGizmos.text = LocCtrl.i.db.GetMessage(40);
		labelSkills.text = LocCtrl.i.db.GetMessage(41);
		labelAchievements.text = LocCtrl.i.db.GetMessage(42);
		labelColletions.text = LocCtrl.i.db.GetMessage(43);
		labelStats.text = LocCtrl.i.db.GetMessage(44);
		labelBuyD.text = LocCtrl.i.db.GetMessage(45);
		labelMyBooty.text = LocCtrl.i.db.GetMessage(24);
		// Ids 13 and 63 are the same ones BounsLocal uses for its back-to-menu and Mon_Butin
		// labels, so both screens show the same text there.
		labelBackToMenu.text = LocCtrl.i.db.GetMessage(13);
		labelSmallRedBarText.text = LocCtrl.i.db.GetMessage(63);
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
	public virtual void  Main(){}
}
