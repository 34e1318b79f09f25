/*
 * Sets the age popup's button, title and privacy policy labels from localized messages, reloading
 * the database and rewriting all five labels on every frame in Update.
 */
using System;
using UnityEngine;

[Serializable]
public class CoppaLoca : MonoBehaviour
{
	public LocalizationDBLoader lDB;

	public UILabel labelOk;

	public UILabel labelNe;

	public UILabel labelTop_back;

	public UILabel labelTop;

	public UILabel labelPrivacyPolicy;

	public string langue = "en";

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		LocCtrl.i.LoadDB();
		labelOk.text = LocCtrl.i.db.GetMessage(544);
		labelNe.text = LocCtrl.i.db.GetMessage(545);
		labelTop.text = LocCtrl.i.db.GetMessage(542);
		labelTop_back.text = LocCtrl.i.db.GetMessage(543);
		labelPrivacyPolicy.text = LocCtrl.i.db.GetMessage(546);
	}

	public virtual void Main()
	{
	}
}
