/*
 * Each frame, reloads the localization database through LocCtrl.i and fills five of the promo
 * labels with messages looked up by numeric id.
 */
using System;
using UnityEngine;


[System.Serializable]
public class GamePlayPromo : MonoBehaviour
{
	public LocalizationDBLoader lDB;
	
	public UILabel labelYes;
	
	public UILabel labelNo;
	
	public UILabel labelContent;
	
	public UILabel labelTitle;
	
	public UILabel labelName;
	
	public UILabel labelPrice;
	
	// Use this for initialization
	public virtual void  Start (){}
	
	// Update is called once per frame
	public virtual void  Update (){
		// Called every Update, ahead of the lookups that read LocCtrl.i.db.
		LocCtrl.i.LoadDB();
		labelYes.text = LocCtrl.i.db.GetMessage(539);
		labelNo.text = LocCtrl.i.db.GetMessage(540);
		labelContent.text = LocCtrl.i.db.GetMessage(538);
		labelTitle.text = LocCtrl.i.db.GetMessage(16);
		labelName.text = LocCtrl.i.db.GetMessage(364);
	}
	
	public virtual void  Main (){}
}
