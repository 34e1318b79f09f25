/*
 * Fills the buy popup's title, body and yes/no labels from the localization database when it
 * starts, with type choosing which body message is shown.
 */
using System;
using UnityEngine;

[Serializable]
public class PopupBuyLoca : MonoBehaviour
{
	public LocalizationDBLoader lDB;

	public UILabel lableBuyTitle;

	public UILabel lableBuyTex_1;

	public UILabel labelYes;

	public UILabel labelNo;

	public string langue;

	public int type;

	public PopupBuyLoca()
	{
		this.langue = "en";
		this.type = 1;
	}

	public void Start()
	{
		LocCtrl.i.LoadDB();
		this.lableBuyTitle.text = LocCtrl.i.db.GetMessage(64);
		// Types 1 to 4 each select their own message, and any other value falls back to the same
		// message as type 4; the constructor defaults type to 1.
		if (this.type == 1)
		{
			this.lableBuyTex_1.text = LocCtrl.i.db.GetMessage(69);
		}
		else
		{
			if (this.type == 2)
			{
				this.lableBuyTex_1.text = LocCtrl.i.db.GetMessage(70);
			}
			else
			{
				if (this.type == 3)
				{
					this.lableBuyTex_1.text = LocCtrl.i.db.GetMessage(71);
				}
				else
				{
					if (this.type == 4)
					{
						this.lableBuyTex_1.text = LocCtrl.i.db.GetMessage(72);
					}
					else
					{
						this.lableBuyTex_1.text = LocCtrl.i.db.GetMessage(72);
					}
				}
			}
		}
		this.labelYes.text = LocCtrl.i.db.GetMessage(54);
		this.labelNo.text = LocCtrl.i.db.GetMessage(55);
	}

	public void Update()
	{
	}

	public void Main()
	{
	}
}
