/*
 * Start sets each of the fifteen labels to the message with a fixed id. Update is empty, so the
 * text is set only once.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class zhizuoren : MonoBehaviour
{
	public LocalizationDBLoader lDB;
	public UILabel credits;
	public UILabel original;
	public UILabel assistant;
	public UILabel Created;
	public UILabel Ixmelix;
	public UILabel designer;
	public UILabel Sysalin;
	public UILabel Valbezo;
	public UILabel Evdetix;
	public UILabel Produced;
	public UILabel Prokect;
	public UILabel robbers;
	public UILabel Torrolio;
	public UILabel artdirector;
	public UILabel Retour;
	public string langue= "en";
	public void  Start (){
	// LoadDB runs before any GetMessage call below. Message 58 is the same one TitleWords puts on
	// labelRetour.
	LocCtrl.i.LoadDB();
	credits.text = LocCtrl.i.db.GetMessage(36);
	original.text= LocCtrl.i.db.GetMessage(490);
	assistant.text= LocCtrl.i.db.GetMessage(494);
	Created.text=LocCtrl.i.db.GetMessage(500);
	Ixmelix.text=LocCtrl.i.db.GetMessage(495);
	designer.text=LocCtrl.i.db.GetMessage(496);
	Sysalin.text=LocCtrl.i.db.GetMessage(493);
	Valbezo.text=LocCtrl.i.db.GetMessage(491);
	Evdetix.text=LocCtrl.i.db.GetMessage(499);
	Produced.text=LocCtrl.i.db.GetMessage(489);
	Prokect.text=LocCtrl.i.db.GetMessage(492);
	robbers.text=LocCtrl.i.db.GetMessage(488);
	Torrolio.text=LocCtrl.i.db.GetMessage(497);
	artdirector.text=LocCtrl.i.db.GetMessage(498);
	Retour.text=LocCtrl.i.db.GetMessage(58);
	}
	
	public void  Update (){
	
	}

}
