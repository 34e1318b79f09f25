/*
 * Runs the pause menu as a small state machine. Each In method hides the current panel and sets
 * curState, whose setter activates the child for the new state. Return steps back one level:
 * credits to options, options or missions to idle, and idle out of pause. Start fills the labels
 * with localized messages.
 */
using UnityEngine;
using ex2D;


public enum PauseState
{
	idle,
	LookMissons,
	Opitions,
	Credits
}
public class PauseLocal : MonoBehaviour {
	
	public LocalizationDBLoader lDB;
	public UILabel labelNb;
	public UILabel LabelPause;
	public UILabel labelReturn;
	public UILabel labelReplay;
	public UILabel labelMission;
	public UILabel labelOptions;
	public UILabel labelReturnToMain;
	public GameObject PauseButton;
	
	
	
	/// <summary>
	/// Written only through the curState setter, which also activates the matching child.
	/// </summary>
	private PauseState CurState;
	public string langue="en";

	public void InIdle()
	{
		curState = PauseState.idle;
	}

	public void InLookMissions()
	{
		transform.FindChild("Idel").gameObject.SetActive(false);
		labelNb.text = LocCtrl.i.db.GetMessage(512);
		curState = PauseState.LookMissons;
		transform.FindChild("LookMissions").gameObject.SendMessage("Display");

	}
	
	public void InOpitions()
	{
		transform.FindChild("[Pause]LabelNb").gameObject.SetActive(false);
		transform.FindChild("[Pause]LabelPause").gameObject.SetActive(false);
		transform.FindChild("Idel").gameObject.SetActive(false);
		// The options text is re-initialised on every entry to options, both here and when leaving
		// credits.
		transform.FindChild("[Options]Menu").transform.FindChild("[Options]Text").GetComponent<PauseOptionDisplay>().Init();
		curState = PauseState.Opitions;
	}

	public void InCredits()
	{
		transform.FindChild("[Options]Menu").gameObject.SetActive(false);
		curState = PauseState.Credits;
	}

	public void Return()
	{
		PauseState curMenu = CurState;
		if(curMenu == PauseState.idle)
		{
			// Leaving idle closes the menu, shows the pause button, unpauses the game, and hides
			// the banner only when Under13 is 0 and the freemium flag is set.
			gameObject.SetActive(false);
			PauseButton.SetActive(true);
			GameManager.pauseGame = false;
			PauseLaunch.pauseJudge = true;
			if (PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion) MainMenuAdsAndroid.hiddenBanner();
		}
		else if(curMenu == PauseState.LookMissons)
		{
			transform.FindChild("LookMissions").gameObject.SetActive(false);
			// Restores header message 74, which InLookMissions had replaced with 512.
			labelNb.text = LocCtrl.i.db.GetMessage(74);
			InIdle();
		}
		else if(curMenu == PauseState.Opitions)
		{
			transform.FindChild("[Options]Menu").gameObject.SetActive(false);
			transform.FindChild("[Pause]LabelNb").gameObject.SetActive(true);
			transform.FindChild("[Pause]LabelPause").gameObject.SetActive(true);
			InIdle();
		}
		else if(curMenu == PauseState.Credits)
		{
			transform.FindChild("[Credits]Menu").gameObject.SetActive(false);
			transform.FindChild("[Options]Menu").transform.FindChild("[Options]Text").GetComponent<PauseOptionDisplay>().Init();
			curState = PauseState.Opitions;
		}
	}

	/// <summary>
	/// Setter-only and expects a PauseState. It only activates the new state's child and never
	/// hides the previous one, so every caller hides that panel first.
	/// </summary>
	public object curState
	{
		set
		{
			CurState = (PauseState)value;
			switch(CurState)
			{
			case PauseState.idle :
				transform.FindChild("Idel").gameObject.SetActive(true);
				break;
			case PauseState.LookMissons:
				transform.FindChild("LookMissions").gameObject.SetActive(true);
				break;
			case PauseState.Opitions:
				transform.FindChild("[Options]Menu").gameObject.SetActive(true);
				break;
			case PauseState.Credits:
				transform.FindChild("[Credits]Menu").gameObject.SetActive(true);
				break;
			default:
				break;
			}
		}
	}


	
	// Use this for initialization
	public void Start () {
		LocCtrl.i.LoadDB();
		labelReturn.text = LocCtrl.i.db.GetMessage(13);
		LabelPause.text                 = LocCtrl.i.db.GetMessage(66);
		labelNb.text = LocCtrl.i.db.GetMessage(74);
		labelReplay.text                = LocCtrl.i.db.GetMessage(60);
		labelOptions.text               = LocCtrl.i.db.GetMessage(59);
		labelReturnToMain.text          = LocCtrl.i.db.GetMessage(58);
		labelMission.text = LocCtrl.i.db.GetMessage(511);
	}
	
	
}
