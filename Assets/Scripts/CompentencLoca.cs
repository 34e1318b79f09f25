/*
 * Fills the skills screen's fixed labels with localized text when the scene starts, loading the
 * localization database first and reading each string by message index. Seven name labels take
 * consecutive messages from 472 and seven descriptions from 480, so both arrays need at least
 * seven entries.
 */
using System;
using UnityEngine;

[Serializable]
public class CompentencLoca : MonoBehaviour
{
	public LocalizationDBLoader lDB;

	public UILabel labelRetuor;

	public UILabel labelMonbutin;

	public UILabel labelCompete;

	public UILabel[] labelSuper;

	public UILabel[] labelLe;

	public UILabel labelAchet;

	public UILabel labelLtp;

	public UILabel labelRtp;

	public UILabel labelUne;

	public string langue = "en";

	public virtual void Start()
	{
		LocCtrl.i.LoadDB();
		labelRetuor.text = LocCtrl.i.db.GetMessage(13);
		labelMonbutin.text = LocCtrl.i.db.GetMessage(63);
		labelCompete.text = LocCtrl.i.db.GetMessage(28);
		labelAchet.text = LocCtrl.i.db.GetMessage(51);
		labelLtp.text = LocCtrl.i.db.GetMessage(17);
		labelRtp.text = LocCtrl.i.db.GetMessage(17);
		labelUne.text = LocCtrl.i.db.GetMessage(80);
		int i = 0;
		while (i < 7)
		{
			labelSuper[i].text = LocCtrl.i.db.GetMessage(472 + i);
			labelLe[i].text = LocCtrl.i.db.GetMessage(480 + i);
			i++;
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
