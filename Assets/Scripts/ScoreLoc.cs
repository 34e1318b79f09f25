/*
 * Shows the end-of-run results screen and then saves the run into persistent totals and best
 * scores. Start loads the localization database and then runs DisplayScore as a coroutine.
 * DisplayScore fills the static labels and raw run numbers and hides every mission and collection
 * marker. It then reveals the mission results one at a time, 0.3 seconds apart. It also changes
 * GameManager.diamondNumber: it applies a skill multiplier first and then adds mission bonuses,
 * before writing PlayerPrefs and calling AchievementsHandler.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ScoreLoc : MonoBehaviour
{
	public LocalizationDBLoader lDB;

	public UILabel labelScore;

	public UILabel labelDistance;

	public UILabel labelSentence;

	public UILabel labelDiam;

	public UILabel labelmetres;

	public UILabel labelAnnees;

	public UILabel labelMois;

	public UILabel labelSemaine;

	public UILabel labelRejouer;

	public UILabel labelRetour;

	public UILabel labelDiamNumber;

	public UILabel labelmetresNumber;

	public UILabel labelAnneesNumber;

	public UILabel LabelMoisNumber;

	public UILabel LabelSemNumber;

	public UILabel[] LabelMissionNames;

	public UISprite[] SpriteMissionPasses;

	public UISprite[] SpriteMissionNotPasses;

	public UILabel[] LabelMissionPasses;

	public UILabel[] LabelMissionNotPasses;

	public UISprite[] SpriteDiamonds;

	public UILabel LableColle;

	public UISprite SpriteColleNot;

	public UISprite SpriteColleYes;

	public UILabel LabelColleNot;

	public UILabel LabelColleYes_Num;

	public UILabel LableColleYes_Complated;

	public GameObject Colle;

	public GameObject[] Ms;

	public GameObject[] Yes;

	public GameObject[] No;

	public string langue;

	/// <summary>
	/// Sizes each per-mission array to three slots, matching the three-pass loops in DisplayScore,
	/// which index 0 to 2 on every array.
	/// </summary>
	public ScoreLoc()
	{
		LabelMissionNames = new UILabel[3];
		SpriteMissionPasses = new UISprite[3];
		SpriteMissionNotPasses = new UISprite[3];
		LabelMissionPasses = new UILabel[3];
		LabelMissionNotPasses = new UILabel[3];
		SpriteDiamonds = new UISprite[3];
		Ms = new GameObject[3];
		Yes = new GameObject[3];
		No = new GameObject[3];
		langue = "en";
	}

	public virtual IEnumerator DisplayScore()
	{
		labelScore.text = LocCtrl.i.db.GetMessage(437);
		labelDistance.text = LocCtrl.i.db.GetMessage(470);
		labelSentence.text = LocCtrl.i.db.GetMessage(438);
		labelDiam.text = LocCtrl.i.db.GetMessage(8);
		labelmetres.text = LocCtrl.i.db.GetMessage(4);
		labelAnnees.text = LocCtrl.i.db.GetMessage(5);
		labelMois.text = LocCtrl.i.db.GetMessage(6);
		labelSemaine.text = LocCtrl.i.db.GetMessage(7);
		labelRejouer.text = LocCtrl.i.db.GetMessage(471);
		labelRetour.text = LocCtrl.i.db.GetMessage(58);
		// These number labels are filled before the skill multiplier and mission bonuses change
		// diamondNumber further down, so labelDiamNumber shows the diamonds picked up during the
		// run.
		labelDiamNumber.text = RuntimeServices.op_Addition(string.Empty, GameManager.diamondNumber);
		labelmetresNumber.text = RuntimeServices.op_Addition(string.Empty, GameManager.distance);
		labelAnneesNumber.text = RuntimeServices.op_Addition(string.Empty, GameManager.score_year);
		LabelMoisNumber.text = RuntimeServices.op_Addition(string.Empty, GameManager.score_month);
		LabelSemNumber.text = RuntimeServices.op_Addition(string.Empty, GameManager.score_day);
		for (int i = 0; i < 3; i++)
		{
			// The mission's name message id is 439 plus its MissionIndex, the same offset
			// StartLocal uses.
			LabelMissionNames[i].text = LocCtrl.i.db.GetMessage(439 + MissionManager.MissionIndex[i]);
			LabelMissionNotPasses[i].gameObject.SetActive(false);
			SpriteMissionNotPasses[i].gameObject.SetActive(false);
			SpriteMissionPasses[i].gameObject.SetActive(false);
			LabelMissionPasses[i].gameObject.SetActive(false);
			SpriteDiamonds[i].gameObject.SetActive(false);
		}
		LableColle.text = LocCtrl.i.db.GetMessage(43);
		SpriteColleNot.gameObject.SetActive(false);
		SpriteColleYes.gameObject.SetActive(false);
		// Counts the collection indices 0 to 5 whose GetPaintNum equals 4; any nonzero count
		// selects the "yes" sprite and is shown later as a number.
		int numBuf = 0;
		for (int i = 0; i < 6; i++)
		{
			if (CollectionManager.GetPaintNum(i) == 4)
			{
				numBuf++;
			}
		}
		if (numBuf > 0)
		{
			SpriteColleYes.gameObject.SetActive(true);
		}
		else
		{
			SpriteColleNot.gameObject.SetActive(true);
		}
		for (int i = 0; i < 3; i++)
		{
			if (MissionManager.IsPassMission[i])
			{
				SpriteMissionPasses[i].gameObject.SetActive(true);
			}
			else
			{
				SpriteMissionNotPasses[i].gameObject.SetActive(true);
			}
		}
		string[] skillName = new string[3] { "Skill Buyer 1 Unlocked", "Skill Buyer 2 Unlocked", "Skill Buyer 3 Unlocked" };
		float[] coefficient = new float[3] { 1.1f, 1.2f, 1.5f };
		float number = 1f;
		// Later unlocked skills overwrite earlier ones instead of stacking, so with skills 1 and 3
		// unlocked the multiplier is 1.5, not 1.1 × 1.5.
		for (int id = 0; id < 3; id++)
		{
			if (PlayerPrefs.GetInt(skillName[id]) == 1)
			{
				number = coefficient[id];
			}
		}
		// The int cast truncates, for example 7 diamonds × 1.1 = 7.7 becomes 7, and 20 × 1.5 = 30.
		GameManager.diamondNumber = (int)(GameManager.diamondNumber * number);
		for (int j = 0; j < 3; j++)
		{
			if (MissionManager.IsPassMission[j])
			{
				LabelMissionPasses[j].gameObject.SetActive(true);
				SpriteDiamonds[j].gameObject.SetActive(true);
				LabelMissionPasses[j].text = "+ " + ItemsValueHandler.GetMissionDia(MissionManager.MissionIndex[j]).ToString();
			}
			else
			{
				LabelMissionNotPasses[j].gameObject.SetActive(true);
				LabelMissionNotPasses[j].text = LocCtrl.i.db.GetMessage(434);
			}
			// Pauses after each mission so the three results appear one after another, about 0.9
			// seconds in total.
			yield return new WaitForSeconds(0.3f);
		}
		if (numBuf > 0)
		{
			LabelColleYes_Num.animation.Play();
			LabelColleNot.gameObject.SetActive(false);
			LabelColleYes_Num.text = numBuf.ToString();
			LableColleYes_Complated.text = LocCtrl.i.db.GetMessage(436);
		}
		else
		{
			LabelColleNot.animation.Play();
			LabelColleYes_Num.gameObject.SetActive(false);
			LableColleYes_Complated.gameObject.SetActive(false);
			LabelColleNot.text = LocCtrl.i.db.GetMessage(435);
		}
		// Mission bonuses are added after the multiplier, so they are never scaled by the skill
		// coefficient.
		for (int i = 0; i < 3; i++)
		{
			if (MissionManager.IsPassMission[i])
			{
				GameManager.diamondNumber += ItemsValueHandler.GetMissionDia(MissionManager.MissionIndex[i]);
			}
		}
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first run starts every total from
		// zero.
		PlayerPrefs.SetInt("Total Score Distance", (int)(PlayerPrefs.GetInt("Total Score Distance") + GameManager.distance));
		// The final diamond count, including multiplier and bonuses, is added both here and to
		// "Number Of Diams".
		PlayerPrefs.SetInt("Total Score Diams", PlayerPrefs.GetInt("Total Score Diams") + GameManager.diamondNumber);
		PlayerPrefs.SetInt("Number Of Jumps", PlayerPrefs.GetInt("Number Of Jumps") + CharacterManager.timesOfJump);
		PlayerPrefs.SetInt("Number Of Diams", PlayerPrefs.GetInt("Number Of Diams") + GameManager.diamondNumber);
		if (GameManager.distance > PlayerPrefs.GetInt("High Score Distance"))
		{
			PlayerPrefs.SetInt("High Score Distance", (int)GameManager.distance);
			// A new distance record clears this flag back to 0.
			PlayerPrefs.SetInt("HS POSTED", 0);
		}
		if (GameManager.diamondNumber > PlayerPrefs.GetInt("High Score Diams"))
		{
			PlayerPrefs.SetInt("High Score Diams", GameManager.diamondNumber);
		}
		// Runs only after all totals and high scores are saved, so it sees this run's values.
		AchievementsHandler.HandleAchievements();
	}

	public virtual void Start()
	{
		LocCtrl.i.LoadDB();
		StartCoroutine(DisplayScore());
	}
}
