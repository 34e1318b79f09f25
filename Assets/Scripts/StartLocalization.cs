/*
 * Fills four start-screen labels from fixed message ids once the localization database has been
 * loaded in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class StartLocalization : MonoBehaviour
{
	public LocalizationDBLoader lDB;

	public UILabel labelMission1;

	public UILabel labelCrush;

	public UILabel labelStill;

	public UILabel labelLeft;

	public string langue;

	public StartLocalization()
	{
		langue = "en";
	}

	public virtual void Start()
	{
		LocCtrl.i.LoadDB();
		labelMission1.text = LocCtrl.i.db.GetMessage(439);
		labelCrush.text = LocCtrl.i.db.GetMessage(203);
		labelStill.text = LocCtrl.i.db.GetMessage(75);
		labelLeft.text = LocCtrl.i.db.GetMessage(76);
	}

	public virtual void Update()
	{
	}
}
