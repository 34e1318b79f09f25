/*
 * Localizes the in-run mission panel. Awake loads the database, sets two fixed labels and then
 * deactivates the object. DisplayMission fills the mission name, description and a target count,
 * which NumProcess turns into display text.
 */
using System;
using UnityEngine;

[Serializable]
public class StartLocal : MonoBehaviour
{
	public UILabel Stilllabel_1;

	public UILabel Stilllabel_2;

	public UILabel StillNum;

	public UILabel MissionDislabel;

	public UILabel MissionNamelabel;

	public LocalizationDBLoader lDB;

	public string langue;

	public StartLocal()
	{
		langue = "fr";
	}

	/// <summary>
	/// Zero or negative gives an error text, below 10 gets a leading zero (5 becomes "05"), 10 to
	/// 100 is shown as is, and above 100 is shown in thousands to one decimal (2500 becomes "2.5",
	/// 2000 becomes "02").
	/// </summary>
	private string NumProcess(float num)
	{
		string numStr;
		if (!(num > 0))
		{
			numStr = "Error in LookMissionLoc (NumProcess function) : num <= 0";
		}
		else if (!(num < 10))
		{
			if (num > 100)
			{
				float minNum = (float)(Math.Round(num / 1000 * 10) / 10);
				numStr = (minNum % 1 != 0) ? minNum.ToString() : "0" + minNum.ToString();
			}
			else
			{
				numStr = num.ToString();
			}
		}
		else
		{
			numStr = "0" + num.ToString();
		}
		return numStr;
	}

	public virtual void DisplayMission(int MissionId, DisplayType Type, int DisplayValue)
	{
		if (Type == DisplayType.AssignMisssion)
		{
			transform.FindChild("[Mission]Still").gameObject.SetActive(true);
			int stillValue = 0;
			// Only the listed mission numbers get a target; any other falls to default, which
			// hides the counter and leaves stillValue at 0, so NumProcess returns its error text.
			switch (MissionId + 1)
			{
				case 1:
					stillValue = 50;
					break;
				case 3:
					stillValue = 3;
					break;
				case 4:
					stillValue = 10;
					break;
				case 5:
					stillValue = 20;
					break;
				case 7:
					stillValue = 5;
					break;
				case 8:
					stillValue = 1000 * 2;
					break;
				case 9:
					stillValue = 3;
					break;
				case 10:
					stillValue = 5;
					break;
				case 12:
					stillValue = 1000 * 5;
					break;
				case 13:
					stillValue = 5;
					break;
				case 15:
					stillValue = 5;
					break;
				case 20:
					stillValue = 20;
					break;
				case 21:
					stillValue = 5;
					break;
				default:
					transform.FindChild("[Mission]Still").gameObject.SetActive(false);
					break;
			}
			StillNum.text = NumProcess(stillValue);
			// Descriptions use message id MissionId + 203, and names use MissionId + 439 below.
			MissionDislabel.text = LocCtrl.i.db.GetMessage(MissionId + 203);
		}
		else if (Type == DisplayType.RemindMission && DisplayValue != 0)
		{
			transform.FindChild("[Mission]Still").gameObject.SetActive(true);
			StillNum.text = NumProcess(DisplayValue);
			MissionDislabel.text = LocCtrl.i.db.GetMessage(MissionId + 203);
		}
		else if (Type == DisplayType.FinishMission)
		{
			transform.FindChild("[Mission]Still").gameObject.SetActive(false);
			MissionDislabel.text = LocCtrl.i.db.GetMessage(469);
		}
		MissionNamelabel.text = LocCtrl.i.db.GetMessage(MissionId + 439);
	}

	public virtual void Awake()
	{
		LocCtrl.i.LoadDB();
		Stilllabel_1.text = LocCtrl.i.db.GetMessage(75);
		Stilllabel_2.text = LocCtrl.i.db.GetMessage(76);
		// Deactivating here hides the panel, and its Start and Update do not run until something
		// reactivates it.
		gameObject.SetActive(false);
	}
}
