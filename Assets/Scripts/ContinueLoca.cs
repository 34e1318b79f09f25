/*
 * Fills the continue screen's labels with localized messages when the scene starts, after loading
 * the localization database, and shows the stored Gadget Smoke Number count, which reads 0 when
 * the key is absent.
 */
using System;
using UnityEngine;

[Serializable]
public class ContinueLoca : MonoBehaviour
{
	public LocalizationDBLoader lDB;

	public UILabel lableContinue;

	public UILabel lableText;

	public UILabel lableNumber;

	public UILabel lablePoint1;

	public UILabel lablePoint2;

	public UILabel labelContinue;

	public UILabel labelReturnMenu;

	public string langue = "en";

	public virtual void Start()
	{
		LocCtrl.i.LoadDB();
		lableContinue.text = LocCtrl.i.db.GetMessage(67);
		lableText.text = LocCtrl.i.db.GetMessage(77);
		lablePoint1.text = LocCtrl.i.db.GetMessage(75);
		lablePoint2.text = LocCtrl.i.db.GetMessage(76);
		labelContinue.text = LocCtrl.i.db.GetMessage(57);
		labelReturnMenu.text = LocCtrl.i.db.GetMessage(432);
		lableNumber.text = string.Empty + PlayerPrefs.GetInt("Gadget Smoke Number");
	}

	public virtual void Main()
	{
	}
}
