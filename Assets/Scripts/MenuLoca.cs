/*
 * Fills the main menu's option, help and credit labels with localized text, runs a one-time intro
 * animation on the help button, and handles the back key. Start loads the message database through
 * LocCtrl.i, writes each label from a numbered message, counts launches in the "Times Of Come
 * Back" preference, hides GameCenterObj, and raises the static helpAnimation flag. The next Update
 * sees the flag, tweens the object named "Button_Help" and clears the flag. When the tween ends,
 * NGUI calls PlayAnimation. While menuPanel is active, Escape updates the "Play2minComeback" stage
 * and quits the application.
 */
using System;
using UnityEngine;
using Prime31;

[Serializable]
public class MenuLoca : MonoBehaviour
{
	
	
	// Localization
	public LocalizationDBLoader lDB;
	public UILabel labelBooty;
	
	public UILabel labelOption;
	public UILabel labelGoLeft;
	public UILabel labelGoRight;
	public UILabel labelHelp;
	public UILabel labelTips;
	public UILabel labelOptionOk;
	public UILabel labelMusique;
	public UILabel labelCredit;
	public UILabel labelSon;
	public UILabel labelValider;
	// For 3.0------->
	public UILabel labelColorful;
	public UILabel labelRetour;
	
	// For 3.0<-------
	
	// GameCenter Mod
	public GameObject GameCenterObj;
	/// <summary>
	/// Start writes entries 0 to 2 of both arrays, so each needs at least three labels assigned.
	/// </summary>
	public UILabel [] LabelOn;
	public UILabel [] LabelOff;
	
	// Option 回退
	public UILabel labelBackBooty;
	public UILabel labelBackOption;
	public UILabel labelBackHelp;
	
	
	//help 
	public UILabel labelHelpRetour;
	public UILabel LabelHelpAide;
	public UILabel LabelHelpPrecedent;
	public UILabel LabelHelpSuivant;
	
	public UILabel labelHelpAsp;
	public UILabel LabelHelpMul;
	public UILabel LabelHelpCha;
	public UILabel LabelHelpBro;
	/// <summary>
	/// Start fills these from messages 515 to 519, one message per entry.
	/// </summary>
	public UILabel [] LabelHelpDescription = new UILabel[5];
	
	
	//credits
	public UILabel credits;
	public UILabel original;
	public UILabel assistant;
	public UILabel Created;
	public UILabel Ixmelix;
	public UILabel designer;
	public UILabel Karim;
	public UILabel Mando;
	public UILabel Philippe;
	public UILabel Produced;
	public UILabel Prokect;
	public UILabel robbers;
	public UILabel Yoann;
	public UILabel artdirector;
	public UILabel Retour;
	public UILabel BackToOptions;
	//
	public UILabel publish;
	
	public UILabel AMA;
	

	private GameObject button_Help;
	
	/// <summary>
	/// Static, so all instances share it; Start raises it and the next Update consumes it, so the
	/// help-button tween runs once per Start.
	/// </summary>
	[NonSerialized] static public bool helpAnimation = false;
	
	// Outofgame

	public GameObject menuPanel;
	
	/// <summary>
	/// Static, so it survives scene reloads within one run; the launch counter in Start grows at
	/// most once per application launch, not on every menu load.
	/// </summary>
	[NonSerialized] public static bool comeBackTimes = true;
	
	public string langue = "en";
	
	// Use this for initialization
	public virtual void Start ()
	{
		// For labels
		
		
			LocCtrl.i.LoadDB ();
	
			// Chained assignment gives the back-navigation label and the main label the same
			// message text.
			labelBackBooty.text = labelBooty.text = (LocCtrl.i.db.GetMessage (11));
			labelBackOption.text = labelOption.text = (LocCtrl.i.db.GetMessage (12));
			
			labelTips.text = (LocCtrl.i.db.GetMessage (504));
			labelGoLeft.text = (LocCtrl.i.db.GetMessage (505));
			labelGoRight.text = (LocCtrl.i.db.GetMessage (505));
			
			
			labelBackHelp.text = labelHelp.text = (LocCtrl.i.db.GetMessage (506));

			
			if (comeBackTimes) {
			PlayerPrefs.SetInt ("Times Of Come Back", 
			                     PlayerPrefs.GetInt ("Times Of Come Back") + 1);
				comeBackTimes = false;
			}

			
	
			// One message fills all three return labels.
			BackToOptions.text = labelHelpRetour.text = 
					labelRetour.text = 
				(LocCtrl.i.db.GetMessage (13));
		
		labelOptionOk.text = (LocCtrl.i.db.GetMessage (68));
		labelMusique.text = (LocCtrl.i.db.GetMessage (33));
		labelCredit.text = (LocCtrl.i.db.GetMessage (36));
		labelSon.text = (LocCtrl.i.db.GetMessage (34));
		labelValider.text = (LocCtrl.i.db.GetMessage (56));
		
		labelColorful.text = (LocCtrl.i.db.GetMessage (23));
		
		
		// The bound of 3 matches the size LabelOn and LabelOff must have.
		for (int i = 0; i < 3; i++) {
			LabelOn [i].text = (LocCtrl.i.db.GetMessage (14));
			LabelOff [i].text = (LocCtrl.i.db.GetMessage (15));
		}
		
		GameCenterObj.gameObject.SetActive (false);
		
		
		LabelHelpAide.text = (LocCtrl.i.db.GetMessage (506));
		LabelHelpPrecedent.text = (LocCtrl.i.db.GetMessage (513));
		LabelHelpSuivant.text = (LocCtrl.i.db.GetMessage (514));
		
		
		labelHelpAsp.text = (LocCtrl.i.db.GetMessage (520));
		LabelHelpMul.text = (LocCtrl.i.db.GetMessage (521));
		LabelHelpCha.text = (LocCtrl.i.db.GetMessage (522));
		LabelHelpBro.text = (LocCtrl.i.db.GetMessage (523));
		
		for (int i = 0; i < 5; i++) {
			LabelHelpDescription [i].text = (LocCtrl.i.db.GetMessage (515+i));
		}
		
		credits.text = (LocCtrl.i.db.GetMessage (502));
		original.text = (LocCtrl.i.db.GetMessage (490));
		assistant.text = (LocCtrl.i.db.GetMessage (494));
		Created.text = (LocCtrl.i.db.GetMessage (500));
		Ixmelix.text = (LocCtrl.i.db.GetMessage (495));
		designer.text = (LocCtrl.i.db.GetMessage (496));
		Karim.text = (LocCtrl.i.db.GetMessage (493));
		Mando.text = (LocCtrl.i.db.GetMessage (491));
		Philippe.text = (LocCtrl.i.db.GetMessage (499));
		Produced.text = (LocCtrl.i.db.GetMessage (489));
		Prokect.text = (LocCtrl.i.db.GetMessage (492));
		robbers.text = (LocCtrl.i.db.GetMessage (488));
		Yoann.text = (LocCtrl.i.db.GetMessage (497));
		publish.text = (LocCtrl.i.db.GetMessage (535));

		AMA.text = (LocCtrl.i.db.GetMessage (536));
	
		
		artdirector.text = (LocCtrl.i.db.GetMessage (498));
		Retour.text = (LocCtrl.i.db.GetMessage (58));
		
		
		// Set last, so the tween in Update starts only after every label has its text.
		helpAnimation = true;

	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		/************
		 * 
		 * Start up help animation
		 * 
		 *		***********/
		if (helpAnimation) {
			


			// Looked up by name, so an active object named exactly "Button_Help" must exist when
			// Update runs.
			button_Help = GameObject.Find ("Button_Help");

			
			// Start to move button up
			
			TweenPosition tweenPosition =
				TweenPosition.Begin (button_Help, 0.6f, new Vector3 (0, 
			             -130, 0));
			// NGUI calls the method named in callWhenFinished on eventReceiver by its string, so
			// renaming PlayAnimation would silently break this step.
			tweenPosition.eventReceiver = gameObject;
			tweenPosition.callWhenFinished = "PlayAnimation";
			
			// Stop function calling
			helpAnimation = false;


		}
		
		
		/***************
		 * 
		 * When the menu is shown, the back key updates the come-back counters and quits.
		 * 
		 * 
		 * *****************/
		
		if (menuPanel.gameObject.activeSelf) {
			if (Input.GetKeyUp (KeyCode.Escape)) {
				
				// The counter was raised in Start, so minus one gives the launches before this
				// one. On launch 1 the stage becomes 1 only after more than 120 s of play. On
				// launch 2 it moves 1→2, and on launch 3 it moves 2→3, each only if the previous
				// stage was reached.
				if (PlayerPrefs.GetInt ("Times Of Come Back") - 1 == 0) {
					if (Time.time > 120f)
						PlayerPrefs.SetInt ("Play2minComeback", 1);
					

				}
				else if (PlayerPrefs.GetInt ("Times Of Come Back") - 1 == 1 && PlayerPrefs.GetInt ("Play2minComeback") == 1) {
						PlayerPrefs.SetInt ("Play2minComeback", 2);
				} else if (PlayerPrefs.GetInt ("Times Of Come Back") - 1 == 2 && PlayerPrefs.GetInt ("Play2minComeback") == 2) {
						PlayerPrefs.SetInt ("Play2minComeback", 3);
				}
				
				
				// Quit comes after the preference writes, so the updated stage is stored first.
				Application.Quit ();
				
				
			}
		}
	}
	
	public virtual void PlayAnimation ()
	{
		// playAutomatically is set after Play has already started the default clip.
		button_Help.gameObject.animation.Play ();
		button_Help.gameObject.animation.playAutomatically = true;
		
		
	}
}
