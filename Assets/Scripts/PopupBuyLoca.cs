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
		int num = this.type;
		bool flag = num == 1;
		if (flag)
		{
			this.lableBuyTex_1.text = LocCtrl.i.db.GetMessage(69);
		}
		else
		{
			bool flag2 = num == 2;
			if (flag2)
			{
				this.lableBuyTex_1.text = LocCtrl.i.db.GetMessage(70);
			}
			else
			{
				bool flag3 = num == 3;
				if (flag3)
				{
					this.lableBuyTex_1.text = LocCtrl.i.db.GetMessage(71);
				}
				else
				{
					bool flag4 = num == 4;
					if (flag4)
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
