/*
 * Fills the sell popup's fixed labels from the localization database at start, then mirrors a
 * price label every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class PopupSellLoca : MonoBehaviour
{
	public LocalizationDBLoader lDB;

	public UILabel lableSellTitle;

	public UILabel lableSellTex;

	public UILabel labelYes;

	public UILabel labelNo;

	public UILabel labelSellPrice;

	public UILabel label_SellPrice;

	public string langue;

	public PopupSellLoca()
	{
		this.langue = "en";
	}

	public void Start()
	{
		LocCtrl.i.LoadDB();
		this.lableSellTitle.text = LocCtrl.i.db.GetMessage(65);
		this.lableSellTex.text = LocCtrl.i.db.GetMessage(73);
		this.labelYes.text = LocCtrl.i.db.GetMessage(54);
		this.labelNo.text = LocCtrl.i.db.GetMessage(55);
	}

	public void Update()
	{
		// Copies label_SellPrice's text every frame, so the shown price follows whatever writes to
		// that label.
		this.labelSellPrice.text = this.label_SellPrice.text;
	}

	public void Main()
	{
	}
}
