/*
 * Runs one round of a side-scrolling chase between a thief and a guard. Awake sizes the
 * orthographic camera to the screen and resets the static state through initGameData, and the
 * Start coroutine plays an intro before setting startGame. Each frame, Update works through the
 * static flags to start, pause, resume, run, finish or restart the round. While the round runs, it
 * advances levelOffset, moves the characters and the camera, derives distance, applies alarm-level
 * changes and guard catches, and raises the speed by difficulty. When the round ends, it writes
 * totals and high scores to PlayerPrefs. Every frame it also turns score plus bonus into years,
 * months, days and hours.
 */
using System;
using System.Collections;
using UnityEngine;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Set to the instance in Awake; cleanLevelNode reads screenWidthReference through it.
	/// </summary>
	public static GameManager main;
	
	// GAME STATES
	public static bool gameInitialized; //It's true when the game has been initialized.
	public static bool startGame; //The player has pressed the button.
	public static bool gameStarted; //The characters are running and the controls are active.
	/// <summary>
	/// pauseGame is the request, and gamePaused is set by Update once the thief and tweens are
	/// halted; clearing pauseGame while gamePaused is still true makes Update resume.
	/// </summary>
	public static bool pauseGame; //The game has been paused.
	public static bool gamePaused; //The game has been paused and everything has halted.
	public static bool updateAlarmLevel; //Update the states of the alarm level.
	public static bool alarmLevelUpdated;
	/// <summary>
	/// Set when the thief falls behind outOfScreen or one second after a guard catch; Update then
	/// handles continue, end or restart in its finish branch.
	/// </summary>
	public static bool finishGame; //The game has finished
	public static bool gameFinished; //The game is over and the score is displayed.
	
	public static int diamondNumber; //Number of diamonds that have been collected in the current game.
	public static int oilNumber;
	public static int paintingNumber;
	/// <summary>
	/// Stamped with Time.time when running begins; end-of-game outfit time is Time.time minus this.
	/// </summary>
	public static float startTime; //Starting time.
	
	public static int vaccumNumber;
	public static int elecNumber;
	public static int energyNumber;
	public static int scoreNumber;
	
	/// <summary>
	/// Added to the "Diamonds Spent" preference once per finished round.
	/// </summary>
	public static int diamondsSpent;
	public static int gadgetCost;
	
	/// <summary>
	/// Holds score plus bonusScore each frame; UpdateSaveFromRalroBex later replaces it with
	/// fractional remainders while splitting it into years, months and days.
	/// </summary>
	public float jailtime;
	public float total_jailtime;
	public static int jail_score_year;
	public static int jail_score_month;
	public static int jail_score_day;
	public static int total_score_year;
	public static int total_score_month;
	public static int total_score_day;
	
	public CharacterManager thief;
	public GuardManager guard;

	/// <summary>
	/// Indexed by DifficultyLevel cast to int; the last entry is the top speed, which every
	/// levelSpeedRate divides by.
	/// </summary>
	public float[] speedForDifficultyLevel; //Speeds for the difficulty levels.
	public float increaseSpeedTime;
	/// <summary>
	/// Multiplied by deltaTime and by screenWidthReference (capped at 1024) to give the per-frame
	/// scroll in Update.
	/// </summary>
	public static float levelSpeed; //Speed of the level and the characters.
	public static float levelSpeedStep; //Steps.
	public static DifficultyLevel currentDifficultyLevel; //Current difficulty level.
	
	/// <summary>
	/// Entry i is the distance at which level i begins; the updates read index current+1, so the
	/// array needs an entry past each level below Hard.
	/// </summary>
	public float[] distanceForDifficultyLevel; //Distance at which the level speed is updated.
	/// <summary>
	/// Converts world x travelled by the thief into the distance shown and scored.
	/// </summary>
	public float distanceFactor; //Mulitple of the distance.
	public bool progressiveDifficulty; //One of the difficulty types.
	public bool fasterDifficulty; //One of the difficulty types.
	public bool randomDifficulty; //One of the difficulty types.
	/// <summary>
	/// Floored to two decimals in Update.
	/// </summary>
	public static float distance; //Distance travelled in the level.
	public static float originalLevelSpeed; //The original level speed.
	public static float levelSpeedRate; //Level speed / max speed ratio.
	/// <summary>
	/// Becomes the camera x each running frame; thief and guard offsets are rounded copies of it.
	/// </summary>
	public static float levelOffset; //Current x offset in the level.
	/// <summary>
	/// While positive, the thief gains an extra step each frame but the guard gains only the base
	/// step, so the gap between them widens.
	/// </summary>
	public static float extraSpeed;
	public float paralaxFactor;
	
	/// <summary>
	/// Moves between None and gameOverAlarmLevel through increaseAlarmLevel, decreaseAlarmLevel and
	/// resetAlarmLevel; Update acts on the change when updateAlarmLevel is set.
	/// </summary>
	public static LevelID alarmLevel; //Level which has been reached in the original path.
	public static LevelID gameOverAlarmLevel;
	
	/// <summary>
	/// Both start at -280; the catch test in Update uses -275, just above this ground.
	/// </summary>
	public static float originalGroundLevel;
	public static float currentGroundLevel;
	
	// GAME OVER INFO
	public UILabel gameOverLabel;
	public AudioClip gameOverJingle;
	
	public GameObject ButtonReset;
	// GAME OVER INFO
	
	public GameObject AlertFX;
	
	public GameObject oilButton;
	
	public static LevelManager levelManager;
	
	/// <summary>
	/// Awake overwrites the height and width references with the clamped screen height and its
	/// width at the same ratio; the min and max fields bound that clamp.
	/// </summary>
	public float screenHeightReference = 768;
	public float screenWidthReference = 1024;
	public float screenHeightMin = 640;
	public float screenWidthMin = 960;
	public float screenHeightMax = 768;
	public float screenWidthMax = 1136;
	
	public Transform outOfScreen;
	
	/// <summary>
	/// Updated every frame with hysteresis at 40 units before guardLevel1Position: true at or past
	/// that x, false before it.
	/// </summary>
	public bool caught = false;
	
	public Transform guardLevel1Position;
	
	public AudioClip alarmSound;
	
	public AudioClip HERO_USEOIL;
	
	public static bool updateSpeedDisplay = false;
	
	public static bool soundAlarm; //BOOLEAN TO KNOW IF THE GUARD MAKE A SOUND WHEN YOU ARE CAUGHT
	
	//SCORING VARIABLES
	public static float score;
	public static int score_year;
	public static int score_month;
	public static int score_day;
	public static int score_hour;
	
	public bool soundsOn;
	
	public static bool guardJump; //The guard jump or not.
	
	public static bool slowLevel;

	/// <summary>
	/// -1 means no catch in progress; a positive stamp drives the slide and the finish timing in
	/// Update.
	/// </summary>
	public static float caughtTime; //The time to be caught
	
	/// <summary>
	/// -1 when idle; one second after the guard slips on oil, GuardManager.blocked is set.
	/// </summary>
	public static float guardFallTime; // The time when guard falls down
	
	public static bool printContinue;
	
	public static float printContinueTime; //To let Continue show up eventually after being caught
	
	/// <summary>
	/// Extra points from score multipliers, added to score before the time conversion.
	/// </summary>
	public static float bonusScore; //The bouns score from getting bonus items
	
	/// <summary>
	/// Score snapshot taken when CharacterManager.stockScore is set; a multiplier's bonus is a
	/// multiple of the score gained since.
	/// </summary>
	public static float scoreInit;
	
	/// <summary>
	/// Set by setHoldContinue: true only when the "Gadget Smoke Number" preference is above zero.
	/// </summary>
	public bool holdContinue; //This bool is used to change the resume stuff
	
	/// <summary>
	/// When true in the finish state after the continue window, Update restarts the round instead
	/// of ending it.
	/// </summary>
	public static bool continueBool;
	
	/// <summary>
	/// Seconds the continue button stays offered, counted from gameOverTime.
	/// </summary>
	public static float continueTime;
	
	/// <summary>
	/// 0 means not yet stamped; it gets the first finish frame's Time.time.
	/// </summary>
	public float gameOverTime;
	
	public GameObject continueButton; //The button used for continue

	//for Achievements
	private bool Achievement11HandlerCalled = false;
	
	/// <summary>
	/// Alarm count read in Awake, so achievement 11 receives only the alarms raised since then.
	/// </summary>
	private int NumberOfAlarmsAtTheBeginning;
	
	public GameObject diamondPrefab;
	
	private MissionManager missions;
	
	private CollectionManager collections;
	
	public GameObject DisplayScoreMenu;
	public GameObject GamePlayTips;
	public GameObject pauseMenu;
	public GameObject pauseButton;
	
	public CharacterManager thiefCharacterManager;
	public exSpriteAnimation thiefExSpriteAnimation;
	public exSpriteAnimation guardExSpriteAnimation;
	
	private int myCount = 0;

	public GameObject levelNode;

	/// <summary>
	/// Screen width over height, computed in Awake.
	/// </summary>
	public static float ratio;
	private GUIStyle myGUIStyle; //GUIStyle object

	//Variables for level patterns
	public GamePatternsVeryEasy veGamePatterns;
	public GamePatternsEasy eGamePatterns;
	public GamePatternsNormal nGamePatterns;
	public GamePatternsHard hGamePatterns;

	/// <summary>
	/// detectFps averages timeScale/deltaTime over this many seconds and stores the result in
	/// myFps.
	/// </summary>
	public float updateInterval = 0.5f;
	private float accum;
	private int frames;
	private float timeleft;
	public static int myFps;
		
	/// <summary>
	/// Clamps the camera height so the visible area stays near the reference sizes. 480x320 (ratio
	/// 1.5) is below 640 and 640*1.5 is not under 960, so it uses 640. 2048x1536 (ratio 1.333) is
	/// above 768 and 768*1.333 is under 1136, so it uses 1136/1.333, about 852. A 1136x640 screen
	/// sits inside the range and keeps 640.
	/// </summary>
	public virtual void Awake()
	{
		Debug.Log ("SystemInfo.deviceModel->" + SystemInfo.deviceModel);
		NumberOfAlarmsAtTheBeginning = PlayerPrefs.GetInt("Number Of Alarm Activated");
		main = this;
		myGUIStyle = new GUIStyle();
		myGUIStyle.normal.background = null;
		myGUIStyle.normal.textColor= new Color(1.0f,0.0f,0.0f);
		myGUIStyle.fontSize = 20;
		
		missions = GetComponent<MissionManager>();
		
		collections = GetComponent<CollectionManager>();
		
		// Needs missions and collections fetched first, since initGameData calls into both.
		initGameData();
		
		float ar = Screen.width;
		float ah = Screen.height;
		
		ratio = ar/ah;
		int newh = 0;
		
		if(ah < screenHeightMin){
			if(screenHeightMin * ratio < screenWidthMin){
				newh = (int)(screenWidthMin / ratio);
			}else{
				newh = (int)screenHeightMin;
			}
		}else if(ah > screenHeightMax){
			if(screenHeightMax * ratio < screenWidthMax){
				newh = (int)(screenWidthMax / ratio);
			}else{
				newh = (int)screenHeightMax;
			}
		}else{
			newh = (int)ah;
		}
		
		// orthographicSize is half the visible height; newh/2 is integer division.
		camera.orthographicSize = newh/2;
		screenHeightReference = newh;
		screenWidthReference = newh*ratio;

		Vector3 outOfScreenPosition = outOfScreen.position;
		outOfScreenPosition.x = -screenWidthReference / 2;
		outOfScreen.position = outOfScreenPosition;
		currentDifficultyLevel = DifficultyLevel.VeryEasy;
		originalLevelSpeed = speedForDifficultyLevel[(int)currentDifficultyLevel]; 

		// UnloadUnusedAssets has an empty body.
		UnloadUnusedAssets();
		
		originalGroundLevel = -280;
		currentGroundLevel = -280;
	}
	
	/// <summary>
	/// Coroutine: sets the speed from the difficulty level, then waits 1.9 s for the thief's
	/// "Start" animation before requesting the round. If the tips preference is 1, it pauses with
	/// gamePaused set but pauseGame clear. Update's start branch needs !gamePaused, so running
	/// waits until the tips clear gamePaused.
	/// </summary>
	public virtual IEnumerator Start()
	{
		if(PlayerPrefs.GetInt("Options Music") == 1){
			audio.Play();
		}
		
		levelSpeed = speedForDifficultyLevel[(int)currentDifficultyLevel]; //The speed of the current level is the one of the character running.
		// For example, speeds of 0.4 up to a top of 0.8 give a rate of 0.5.
		levelSpeedRate = speedForDifficultyLevel[(int)currentDifficultyLevel] / speedForDifficultyLevel[speedForDifficultyLevel.Length - 1];
		extraSpeed = 0;

		guardExSpriteAnimation = guard.GetComponent<exSpriteAnimation>();
		
		thiefCharacterManager = thief.GetComponent<CharacterManager>();
		thiefExSpriteAnimation = thief.GetComponent<exSpriteAnimation>();
		thiefExSpriteAnimation.Play("Thief_" + CharacterManager.heroName + "_" + CharacterManager.outfitID + "_Run_Animation");
		
		thief.animation.Play("Start");
		yield return new WaitForSeconds(1.9f);
			
		startGame = true;
		
		if(PlayerPrefs.GetInt("GamePlay Tips Displayed") == 1){
			thief.pause();
			iTween.Pause(this.gameObject);
			
			gamePaused = true;
			GamePlayTips.SetActive(true);
		}else{
			missions.Begin();
		}
	}
	
	/// <summary>
	/// Static fields keep their values across scene loads, so every flag, counter and timer the
	/// round uses is set back here before play.
	/// </summary>
	public virtual void initGameData()
	{
		missions.InitMissionValues();
		missions.AssignMission();
		
		PauseLaunch.pauseJudge = true;
		
		collections.Init();
		
		paralaxFactor = 1;
		 
		increaseSpeedTime = 1;
		
		slowLevel = false;
		
		guardJump = false;
		
		gameInitialized = false;
		startGame = false;
		gameStarted = false;
		pauseGame = false;
		gamePaused = false;
		finishGame = false;
		gameFinished = false;
		
		diamondNumber = 0;
		oilNumber = 0;
		vaccumNumber = 0;elecNumber = 0;energyNumber = 0;scoreNumber = 0;
		
		startTime = 0;
		
		levelSpeedStep = 0;
		
		distance = 0;
		
		levelSpeedRate = 0;
		levelOffset = 0;
		
		alarmLevel = LevelID.None;
		gameOverAlarmLevel = LevelID.Level2;
		
		updateSpeedDisplay = false;
		
		soundAlarm = false;
		
		score = 0;score_year = 0;score_month = 0;score_day = 0;score_hour=0;
		paintingNumber = 0;
		
		caughtTime = - 1;
		
		printContinue = false;
		
		printContinueTime = -1;
		
		guardFallTime = -1;
		
		// This later value, 0.01333, is the tween length updateDifficultyPerStep uses.
		increaseSpeedTime = 0.01333f;
		
		screenWidthReference = 1024;
		
		soundsOn = true;
		
		bonusScore = 0;
		
		setHoldContinue();
		
		continueBool = false;
		continueTime = 3;
		gameOverTime = 0;

		// Initialize characterName
		if(String.IsNullOrEmpty(CharacterManager.heroName))
			CharacterManager.heroName = "Him";
			
		// Initialize outfitID
		if(String.IsNullOrEmpty(CharacterManager.outfitID))
			CharacterManager.outfitID="Basic";
	}

	/// <summary>
	/// Checks for a guard catch, then runs one branch of the round's state, then handles oil, catch
	/// timing and score every frame, whatever the state.
	/// </summary>
	public virtual void Update()
	{
		detectFps();
		
		if(guard.gameObject.transform.position.x >= guardLevel1Position.position.x-40 && !caught){
			caught = true;
		}else if(guard.gameObject.transform.position.x < guardLevel1Position.position.x-40 && caught){
			caught = false;
		}
		
		// Start branch: it runs once when startGame is requested, resets the guard, hides alerts
		// and starts the thief. If fasterDifficulty is set, the thresholds are divided by 10 here.
		if (startGame && !gameStarted
		 && !pauseGame && !gamePaused
		 && !finishGame && !gameFinished)
		{
			guard.reset();
			gameOverLabel.gameObject.SetActive(false);
			AlertFX.gameObject.SetActive(false);
			if(fasterDifficulty) fasterDifficultyChange(fasterDifficulty);
			thief.run();
			
			gameStarted = true;
			startTime = Time.time;
			
		}else if (startGame && gameStarted
				  && pauseGame && !gamePaused
				  && !finishGame && !gameFinished){
			thief.pause();
			iTween.Pause(this.gameObject);
			
			gamePaused = true;
		}else if(startGame && gameStarted
				 && !pauseGame && gamePaused
				 && !finishGame && !gameFinished){
			resumeGame();
		}
		else if (startGame && gameStarted
		 && !pauseGame && !gamePaused
		 && !finishGame && !gameFinished)
		{
			// For example, deltaTime 0.02, levelSpeed 0.5 and a width of 1136 capped to 1024 give
			// 10.24 units this frame.
			levelSpeedStep = Time.deltaTime * levelSpeed * (screenWidthReference <= 1024 ? screenWidthReference : 1024);
			
			levelOffset += levelSpeedStep;
			float step = 0;
			
			// The extra step uses the uncapped width; the guard advances only by the base step,
			// rounded.
			if(extraSpeed > 0){
				step = Time.deltaTime * extraSpeed * screenWidthReference;
				
				guard.offset += levelSpeedStep;
				guard.offset = Mathf.Round(guard.offset);
				
				levelSpeedStep += step;
				
				levelOffset += step;
				thief.offset = Mathf.Round(levelOffset);
			}else if(alarmLevel < LevelID.Level2 || (alarmLevel == LevelID.Level2 && caught)){
				thief.offset = Mathf.Round(levelOffset);
				guard.offset = Mathf.Round(levelOffset);
			}
			
			if(guard.gameObject.activeSelf)
				guard.moveOffset(guard.offset);
			thief.moveOffset(thief.offset);
			Vector3 cameraPosition = transform.position;
			cameraPosition.x = levelOffset;
			transform.position = cameraPosition;
			
			// Example: 1234.5678 units travelled with distanceFactor 0.1 gives 12345.678 after the
			// multiply by 100, floored to 12345, so distance is 123.45.
			distance = Mathf.Floor((thief.gameObject.transform.position.x - thiefCharacterManager.positionInLevel[0]) * distanceFactor * 100)/100;
			
			//THIS IS WHERE GAME FINISHES
			if(thief.gameObject.transform.position.x < outOfScreen.position.x){
				finishGame = true;
				
				thiefExSpriteAnimation.Play("Thief_" + CharacterManager.heroName + "_" + CharacterManager.outfitID + "_HurtByCart_Animation");
				
			}else if(updateAlarmLevel){
				
				PlayerPrefs.SetInt("Number Of Alarm Activated",
								   PlayerPrefs.GetInt ("Number Of Alarm Activated") + 1);
				
				if(alarmLevel == LevelID.Level2)
					iTween.StopByName("GuardgoToPosition");
				AlertFX.gameObject.SetActive(false);
				// soundAlarm is consumed once per alarm, raising GuardManager.GuardFlag.
				if(soundAlarm){
					GuardManager.GuardFlag = true;
					soundAlarm = false;
				}
				
				// Below the game-over level the thief steps to the next position, and reaching
				// Level1 activates the guard. At the cap, only the double alert plays.
				if(alarmLevel < gameOverAlarmLevel){
					thief.moveToNextLevel = true; 
					thief.updatePosition();
					
					if(alarmLevel == LevelID.Level1){
						AlertFX.gameObject.SetActive(true);
						AlertFX.gameObject.animation.Play("AlertFxAnim");
						guard.gameObject.SetActive(true);
						guard.init();
						
						guardExSpriteAnimation.Play("Guard_Run_Animation");
					}
				}else{
					AlertFX.gameObject.SetActive(true);
					AlertFX.gameObject.animation.Play("AlertFxAnimDouble");
				}
				guard.updatePosition();
				
				updateAlarmLevel = false;
			}
			
			//If the last segment , check for the guard position to kill the user
			if((alarmLevel == gameOverAlarmLevel) && 
				thief.getVPosition() < -275 && !guardJump &&
				CharacterManager.currentPositionInLevel >=
					thiefCharacterManager.positionInLevel[(int)alarmLevel] - 10){
				//Crash up
				guardJump = true;
				// Update later slides both characters for 0.6 s from this stamp and sets
				// finishGame after 1 s.
				caughtTime = Time.time;
				PlayerPrefs.SetInt("Times Caught By Guards", PlayerPrefs.GetInt("Times Caught By Guards") + 1);
				if(PlayerPrefs.GetInt("Options Sound") == 1)
					thief.audio.PlayOneShot(thief.GUARD_CATCH);
				
				animGameOver(0);
				
			}
			
			if(progressiveDifficulty) updateProgressiveDifficulty();
			else updateDifficultyPerStep();
		}else if (startGame && gameStarted
		 && !pauseGame && !gamePaused
		 && finishGame && !gameFinished){//While finish states
			// For continueTime seconds after the first finish frame the continue button is shown;
			// then holdContinue turns false and a later frame ends or restarts the round.
			if(holdContinue){
				continueButton.SetActive(true); 
				PauseLaunch.pauseJudge = false;
				
				if(gameOverTime == 0) gameOverTime = Time.time;
				if(Time.time - gameOverTime > continueTime)//If meets the condition like this, change to no continue button mode
					holdContinue = false;
			}else if(!continueBool)
			{
				missions.Process();
				DiamondsCatchHandle.cleanGameObject();
				
				continueButton.SetActive(false);
				PauseLaunch.pauseJudge = true;
				
				setHoldContinue();
				
				continueTime = 3;
				
				//This is the end of game state
				thief.isCaught();
				guardExSpriteAnimation.Play("Guardian_Stop_Running_Anim");
				iTween.Stop();
				
				printContinue = true;
				ButtonReset.gameObject.SetActive(true);
				gameFinished = true;
				startGame = false;
				gameStarted = false;
				
				if(PlayerPrefs.GetInt("Options Music") == 1){
					audio.loop = false;
					audio.Stop();
					audio.PlayOneShot(gameOverJingle);
				}
				
				//Success 4 update
				if (PlayerPrefs.GetInt("Succes 4 Unlocked") == 0) {
					if(distance<100)
						PlayerPrefs.SetInt("Succes 4 Helper", PlayerPrefs.GetInt("Succes 4 Helper") + 1);
					else
						PlayerPrefs.SetInt("Succes 4 Helper", 0);
				}
				//Success 4 update done
				
				PlayerPrefs.SetInt("Diamonds Spent", PlayerPrefs.GetInt("Diamonds Spent") + diamondsSpent);
				GameObject.Find("Distance").SetActive(false);
				GameObject.Find("Oil").SetActive(false);
				GameObject.Find("Pause Button").SetActive(false);
				GameObject.Find("Diamonds").SetActive(false);
				missions.HandleMission();
				DiamondsCatchHandle.Clean();
				DisplayScoreMenu.SetActive(true);
				GuardManager.catchFlag = true;
				UpdateSaveFromRalroBex();
			}else{//restart game from "Reset" button
				alarmLevel = LevelID.None;
				guard.reset();
				resetGuards();
				cleanLevelNode();
				
				CharacterManager.currentPositionInLevel = thief.positionInLevel[0];
				
				continueButton.SetActive(false);
				PauseLaunch.pauseJudge = true;
				
				setHoldContinue();
				continueBool = false;
				continueTime = 3;
				gameOverTime = 0;
				
				slowLevel = false;
				guardJump = false;
				
				gameInitialized = false;
				startGame = true;
				
				gameStarted = true;
				
				pauseGame = false;
				gamePaused = false;
				finishGame = false;
				gameFinished = false;
				
				updateSpeedDisplay = false;
				
				soundAlarm = false;
				caughtTime = -1;
				printContinue = false;
				
				printContinueTime = -1;
				
				guardFallTime = -1;
				
				CharacterManager.endGameTimer = -1;
				
				CharacterManager.blocked = false;
				CharacterManager.inputActive = true;
				
				AlertFX.gameObject.SetActive(false);
				
				//reset character animation
				thiefExSpriteAnimation.Play("Thief_" + CharacterManager.heroName + "_" + CharacterManager.outfitID + "_Run_Animation");
				
				thief.updatePosition();
			}
		}
		
		// Fires once per GameManager, the first frame distance reaches 5000.
		if(!Achievement11HandlerCalled && distance >= 5000)
		{
			Achievement11HandlerCalled = true;
			AchievementsHandler.HandleAchievement11(PlayerPrefs.GetInt("Number Of Alarm Activated") - NumberOfAlarmsAtTheBeginning);
		}
		//If there are oils, if alarmlevel is on, and if thief is at the middle of scene
		if(oilNumber > 0 && !updateAlarmLevel && alarmLevel == LevelID.Level1 && CharacterManager.currentPositionInLevel >=
						thiefCharacterManager.positionInLevel[(int)alarmLevel] - 10) {
			//add one bonus animation
			thief.dropItem(ObjectType.Item, true);
			
			guardExSpriteAnimation.Play("Guard_Slip_Animation");
			GuardManager.useoilFlag = true;
			guard.GetComponent<BoxCollider>().enabled = false;
			guardFallTime = Time.time;
			
			resetAlarmLevel();
			
			oilNumber --;
			MissionManager.UseOilNum ++; //For missions
			caught = false;
			//for GAME OVER PANEL
			PlayerPrefs.SetInt("Bonus Oil Used",PlayerPrefs.GetInt("Bonus Oil Used") + 1);
			
			MissionManager.EscapeFromGuardNum ++;
		}
		
		// One second after the slip, the guard is blocked.
		if(guardFallTime > 0 
			&& Time.time - guardFallTime > 1){
			GuardManager.blocked = true; 
			guardFallTime = -1;
		}
		
		// During the first 0.6 s after a catch, both characters slide forward from
		// positionInLevel[2] by elapsed time times width times levelSpeed. After that the slide
		// stays at its 0.6 s value, e.g. 0.6*1024*0.5 = 307.2 units.
		if(caughtTime > 0 && Time.time - caughtTime < 0.6f){
			CharacterManager.currentPositionInLevel = thief.positionInLevel[2] + (Time.time - caughtTime) * screenWidthReference * levelSpeed;
			GuardManager.currentPositionInLevel = guard.positionInLevel[2] + (Time.time - caughtTime) * screenWidthReference * levelSpeed;
		}
		if(caughtTime > 0 && Time.time - caughtTime > 0.6f){
			CharacterManager.currentPositionInLevel = thief.positionInLevel[2] + 0.6f * screenWidthReference * levelSpeed;
			GuardManager.currentPositionInLevel = guard.positionInLevel[2] + 0.6f * screenWidthReference * levelSpeed;
		}
		// caughtTime stays set, so finishGame is set again every frame until a restart clears it
		// to -1.
		if(caughtTime > 0 && Time.time - caughtTime > 1){
			finishGame = true;
			CharacterManager.currentPositionInLevel = thief.positionInLevel[2] + 0.6f * screenWidthReference * levelSpeed;
			GuardManager.currentPositionInLevel = guard.positionInLevel[2] + 0.6f * screenWidthReference * levelSpeed;
		}
		
		// printContinue is a one-frame request; its stamp clears itself after one second.
		if(printContinue){
			printContinueTime = Time.time;
			printContinue = false;
		}
		if(printContinueTime > 0 && Time.time - printContinueTime > 1){
			printContinueTime = -1;
		}
		float s;
		// Example: distance 123.45, 7 diamonds and 1 painting give 123.45 + 70 + 100 = 293.45.
		score = distance + diamondNumber * 10 + paintingNumber * 100;
		
		//This is where adding score becomes special
		if((CharacterManager.scoreX2Activated > 0 && Time.time - CharacterManager.scoreX2Activated > 0) || CharacterManager.addScore == 2){
			bonusScore += score - scoreInit;
			CharacterManager.scoreX2Activated = 0;
			CharacterManager.addScore = 0;
		}
		
		if((CharacterManager.scoreX3Activated > 0 && Time.time - CharacterManager.scoreX3Activated > 0) || CharacterManager.addScore == 3){
			bonusScore += (score - scoreInit) *2;
			CharacterManager.scoreX3Activated = 0;
			CharacterManager.addScore = 0;
		}
		
		if((CharacterManager.scoreX4Activated > 0 && Time.time - CharacterManager.scoreX4Activated > 0) || CharacterManager.addScore == 4){
			bonusScore += (score - scoreInit) * 3;
			CharacterManager.scoreX4Activated = 0;
			CharacterManager.addScore = 0;
		}
		
		if(CharacterManager.stockScore){//RE assigning a score
			scoreInit = score;
			CharacterManager.stockScore = false;
		}
		
		// One point counts as one day. Months are 365.25/12 = 30.4375 days, so s = 61 gives 0
		// years, 2 months, 0 days and 3 hours.
		s = score + bonusScore;
		jailtime = s;
		score_year = 0;
		score_month = 0;
		score_day = 0;
		score_hour = 0;
		score_year = Mathf.FloorToInt(s / 365.25f);
		s = s / 365.25f - score_year;
		score_month = Mathf.FloorToInt(s * 12);
		s = s*12 - score_month;
		score_day = Mathf.FloorToInt(s * 30.4375f);
		s = s*30.4375f - score_day;
		score_hour = Mathf.RoundToInt(s * 24);
	}
	
	/// <summary>
	/// When distance reaches the next threshold, it moves up one level and tweens levelSpeed from
	/// the old speed to the new one over increaseSpeedTime through updateLevelSpeed. Hard is the
	/// last level it steps into.
	/// </summary>
	public virtual void updateDifficultyPerStep()
	{
		if(currentDifficultyLevel < DifficultyLevel.Hard){
			if(distance >= distanceForDifficultyLevel[(int)currentDifficultyLevel + 1]){
				currentDifficultyLevel = currentDifficultyLevel + 1;
				
				iTween.ValueTo(this.gameObject, new Hashtable {{"from", speedForDifficultyLevel[(int)currentDifficultyLevel - 1]}, {"to", speedForDifficultyLevel[(int)currentDifficultyLevel]}, {"time", increaseSpeedTime}, 
								{"onupdate", "updateLevelSpeed"}, {"easetype", "easeInOutSine"}});
			}
		}
	}
	
	/// <summary>
	/// Blends the speed between the current level and the next by how far distance lies between
	/// their thresholds. Thresholds 0 and 500 with speeds 0.4 and 0.5 at distance 250 give 0.45.
	/// The thresholds need to increase strictly.
	/// </summary>
	public virtual void updateProgressiveDifficulty()
	{
		if(currentDifficultyLevel < DifficultyLevel.Hard){
			if(distance > distanceForDifficultyLevel[(int)currentDifficultyLevel]){
				float interpolationRatio = (distance - distanceForDifficultyLevel[(int)currentDifficultyLevel]) / (distanceForDifficultyLevel[(int)currentDifficultyLevel + 1] - distanceForDifficultyLevel[(int)currentDifficultyLevel]);
				levelSpeed = Mathf.Lerp(speedForDifficultyLevel[(int)currentDifficultyLevel], speedForDifficultyLevel[(int)currentDifficultyLevel + 1], interpolationRatio);
				levelSpeedRate = levelSpeed / speedForDifficultyLevel[speedForDifficultyLevel.Length-1];
				
				updateSpeedDisplay = true;
				
				if(distance >= distanceForDifficultyLevel[(int)currentDifficultyLevel + 1]){
					currentDifficultyLevel = currentDifficultyLevel + 1;
				}
			}
		}
	}
	
	/// <summary>
	/// Called by the iTween ValueTo in updateDifficultyPerStep on every tween step.
	/// </summary>
	public virtual void updateLevelSpeed(float newSpeed)
	{
		levelSpeed = newSpeed;
		levelSpeedRate = levelSpeed / speedForDifficultyLevel[speedForDifficultyLevel.Length-1];
		
		updateSpeedDisplay = true;
	} 
	
	/// <summary>
	/// Caps alarmLevel at gameOverAlarmLevel but still flags an update, so reaching the cap replays
	/// the alert and the sound request.
	/// </summary>
	static public void increaseAlarmLevel()
	{
		if(alarmLevel < gameOverAlarmLevel){
			alarmLevel++;
		}
		updateAlarmLevel = true;
		soundAlarm = true;
	}
	
	/// <summary>
	/// Stops at the zero value and flags an update either way.
	/// </summary>
	static public void decreaseAlarmLevel()
	{
		if(alarmLevel > 0){
			alarmLevel--;
		}
		updateAlarmLevel = true;
	}
	
	/// <summary>
	/// Used on oil: sets the alarm back to None and lets Update re-place thief and guard.
	/// </summary>
	static public void resetAlarmLevel()
	{
		if(alarmLevel > 0){
			alarmLevel = LevelID.None;
		}
		updateAlarmLevel = true;
	}
	
	/// <summary>
	/// Does nothing unless a round was requested; it clears state flags, distance and timers, but
	/// keeps startGame and the item counts.
	/// </summary>
	static public void reset()
	{
		if(startGame){
			gameStarted = false;
			pauseGame = false;
			gamePaused = false;
			finishGame = false;
			gameFinished = false;
			
			diamondNumber = 0;
			
			startTime = 0;
			
			levelSpeedStep = 0;
			
			distance = 0;
			levelOffset = 0;
			
			alarmLevel = LevelID.None;
			gameOverAlarmLevel = LevelID.Level2;
			
			updateSpeedDisplay = false;
			caughtTime = -1;
			
			guardFallTime = -1;
		}
	}

	public virtual void resetGuards()
	{
		guard.init();
		guard.updatePosition();
	}

	/// <summary>
	/// val scales the top speed; for example, 0.5 with a top of 0.8 gives 0.4. It applies only
	/// while running.
	/// </summary>
	public virtual void OnSpeedChange(float val)
	{
		Debug.Log("OnSpeedChange : " + val);
		if(startGame && gameStarted)
			levelSpeed = speedForDifficultyLevel[speedForDifficultyLevel.Length - 1] * val;
	}
	
	/// <summary>
	/// Has no effect while gameInitialized is false. During a round the thresholds change at once;
	/// before that only the flag is stored, and the start branch applies it.
	/// </summary>
	public virtual void OnFasterDifficultyChange(bool state)
	{
		if(!gameInitialized) return;
		
		Debug.Log("OnFasterDifficultyChange : " + state);
		if(startGame){
			fasterDifficultyChange(state);
			return;
		}
		
		fasterDifficulty = state;
	}
	
	public virtual void OnRandomDifficultyChange(bool state)
	{
		if(!gameInitialized) return;
		
		Debug.Log("OnRandomDifficultyChange : " + state);
		randomDifficulty = state;
	}
	
	/// <summary>
	/// Each call scales the current array, for example [0, 500, 1500] becomes [0, 50, 150]; two
	/// calls with true divide by 100.
	/// </summary>
	public virtual void fasterDifficultyChange(bool state)
	{
		if(state){
			for(int i = 0; i < distanceForDifficultyLevel.Length; i++) 
				distanceForDifficultyLevel[i] = distanceForDifficultyLevel[i] / 10;
		}else{
			for(int i = 0; i < distanceForDifficultyLevel.Length; i++) 
				distanceForDifficultyLevel[i] = distanceForDifficultyLevel[i] * 10;
		}
		fasterDifficulty = state;
	}
	
	/// <summary>
	/// Always moves the level node's children off screen; the caught animations play only for i ==
	/// 0 while caught.
	/// </summary>
	public virtual void animGameOver(int i) {
		cleanLevelNode();
		if(i == 0 && caught){
			thiefExSpriteAnimation.Play("Thief_" + CharacterManager.heroName + "_" + CharacterManager.outfitID + "_CaughtOnTheGround_Animation");
			guardExSpriteAnimation.Play("Guard_JumpOverHero_Animation");
		}
	}
	
	/// <summary>
	/// Adds this round to the saved totals and high scores. The casts to int drop fractions.
	/// </summary>
	public virtual void UpdateSaveFromRalroBex() {
			if(paintingNumber > PlayerPrefs.GetInt("High Score Paint")){
				PlayerPrefs.SetInt("High Score Paint",paintingNumber);
			}
			PlayerPrefs.SetInt("Total Score Paint",paintingNumber + PlayerPrefs.GetInt("Total Score Paint"));
			
			//TOTAL Jailtime calculated
			total_jailtime = PlayerPrefs.GetInt("Total Score Jail") + jailtime;
			PlayerPrefs.SetInt("Total Score Jail", (int)total_jailtime);
			total_score_year = Mathf.FloorToInt(total_jailtime / 365.25f);
			total_jailtime = total_jailtime / 365.25f - total_score_year;
			total_score_month = Mathf.FloorToInt(total_jailtime * 12);
			total_jailtime = total_jailtime*12 - total_score_month;
			total_score_day = Mathf.FloorToInt(total_jailtime * 30.4375f);
			total_jailtime = total_jailtime*30.4375f - total_score_day;
			
			//High score Jail Factor updated
			if (jailtime > PlayerPrefs.GetInt("High Score Jail")) PlayerPrefs.SetInt("High Score Jail", (int)jailtime);
			else jailtime = PlayerPrefs.GetInt("High Score Jail");
			jail_score_year = Mathf.FloorToInt(jailtime / 365.25f);
			jailtime = jailtime / 365.25f - jail_score_year;
			jail_score_month = Mathf.FloorToInt(jailtime * 12);
			jailtime = jailtime*12 - jail_score_month;
			jail_score_day = Mathf.FloorToInt(jailtime * 30.4375f);
			jailtime = jailtime*30.4375f - jail_score_day;
			
			//BONUS ITEM GATHERED HIGH SCORE UPDATE
			int bonusitem_totalnum; //Total number of item gathered
			bonusitem_totalnum = oilNumber + MissionManager.UseOilNum + vaccumNumber + elecNumber +  energyNumber + scoreNumber;
			if (bonusitem_totalnum > PlayerPrefs.GetInt("High Score Bonus Gathered")) PlayerPrefs.SetInt("High Score Bonus Gathered", bonusitem_totalnum);
			PlayerPrefs.SetInt("Total Score Bonus Gathered", bonusitem_totalnum + PlayerPrefs.GetInt("Total Score Bonus Gathered"));

			//UPDATE outfit time with HER and HIM
			float endTime = Time.time;
			// Outfit time goes only to keys for outfit IDs "0" to "6" under "Him" or "Her"; any
			// other ID adds no outfit time, but the per-hero total is still rewritten.
			switch(CharacterManager.heroName){
				case "Him":
					switch(CharacterManager.outfitID){
						case "0": //Outfit 0: Robber
							PlayerPrefs.SetInt("Outfit M Robber Time", (int)(PlayerPrefs.GetInt("Outfit M Robber Time") + endTime - startTime));
							break;
						case "1": //Outfit 1: Santaclaus
							PlayerPrefs.SetInt("Outfit M Santaclaus Time", (int)(PlayerPrefs.GetInt("Outfit M Santaclaus Time") + endTime - startTime));
							break;
						case "2": //Outfit 2: Student
							PlayerPrefs.SetInt("Outfit M Student Time", (int)(PlayerPrefs.GetInt("Outfit M Student Time") + endTime - startTime));
							break;
						case "3": //Outfit 3: Hitech
							PlayerPrefs.SetInt("Outfit M Hitech Time", (int)(PlayerPrefs.GetInt("Outfit M Hitech Time") + endTime - startTime));
							break;
						case "4": //Outfit 4: Robin
							PlayerPrefs.SetInt("Outfit M Robin Time", (int)(PlayerPrefs.GetInt("Outfit M Robin Time") + endTime - startTime));
							break;
						case "5": //Outfit 5: Gangster
							PlayerPrefs.SetInt("Outfit M Gangster Time", (int)(PlayerPrefs.GetInt("Outfit M Gangster Time") + endTime - startTime));
							break;
						case "6": //Outfit 6: Fox
							PlayerPrefs.SetInt("Outfit M Fox Time", (int)(PlayerPrefs.GetInt("Outfit M Fox Time") + endTime - startTime));
							break;
						default :
							break;
					}
					PlayerPrefs.SetInt("Time With Him", PlayerPrefs.GetInt("Outfit M Robber Time")+
								PlayerPrefs.GetInt("Outfit M Santaclaus Time")+
								PlayerPrefs.GetInt("Outfit M Student Time")+
								PlayerPrefs.GetInt("Outfit M Hitech Time")+
								PlayerPrefs.GetInt("Outfit M Robin Time")+
								PlayerPrefs.GetInt("Outfit M Gangster Time")+
								PlayerPrefs.GetInt("Outfit M Fox Time"));
				break;
					
				case "Her":
					switch(CharacterManager.outfitID){
						case "0": //Outfit 0: Robber
							PlayerPrefs.SetInt("Outfit F Robber Time", (int)(PlayerPrefs.GetInt("Outfit F Robber Time") + endTime - startTime));
							break;
						case "1": //Outfit 1: Secret
							PlayerPrefs.SetInt("Outfit F Secret Time", (int)(PlayerPrefs.GetInt("Outfit F Secret Time") + endTime - startTime));
							break;
						case "2": //Outfit 2: Davis
							PlayerPrefs.SetInt("Outfit F Davis Time", (int)(PlayerPrefs.GetInt("Outfit F Davis Time") + endTime - startTime));
							break;
						case "3": //Outfit 3: Jogger
							PlayerPrefs.SetInt("Outfit F Jogger Time", (int)(PlayerPrefs.GetInt("Outfit F Jogger Time") + endTime - startTime));
							break;
						case "4": //Outfit 4: Gothic
							PlayerPrefs.SetInt("Outfit F Gothic Time", (int)(PlayerPrefs.GetInt("Outfit F Gothic Time") + endTime - startTime));
							break;
						case "5": //Outfit 5: School
							PlayerPrefs.SetInt("Outfit F School Time", (int)(PlayerPrefs.GetInt("Outfit F School Time") + endTime - startTime));
							break;
						case "6": //Outfit 6: Sexy
							PlayerPrefs.SetInt("Outfit F Sexy Time", (int)(PlayerPrefs.GetInt("Outfit F Sexy Time") + endTime - startTime));
							break;
						default :
							break;
					}
					PlayerPrefs.SetInt("Time With Her", PlayerPrefs.GetInt("Outfit F Robber Time") +
								PlayerPrefs.GetInt("Outfit F Secret Time") +
								PlayerPrefs.GetInt("Outfit F Davis Time") +
								PlayerPrefs.GetInt("Outfit F Jogger Time") +
								PlayerPrefs.GetInt("Outfit F Gothic Time") +
								PlayerPrefs.GetInt("Outfit F School Time") +
								PlayerPrefs.GetInt("Outfit F Sexy Time")
					);
					break;
					
				default :
			break;
			}
			
			//Bonus Items Usage Updated
			int bonusitem_totalusage;
			bonusitem_totalusage = MissionManager.UseOilNum + CharacterManager.useNumOfbonus;
			
			if(bonusitem_totalusage > PlayerPrefs.GetInt("High Score Bonus Used")) PlayerPrefs.SetInt("High Score Bonus Used", bonusitem_totalusage);
			PlayerPrefs.SetInt("Total Score Bonus Used", PlayerPrefs.GetInt("Total Score Bonus Used") + bonusitem_totalusage);
	}
	
	/// <summary>
	/// Counterpart of the pause branch in Update, which calls this once pauseGame is cleared.
	/// </summary>
	public virtual void resumeGame(){
		thief.resume();
		
		iTween.Resume(this.gameObject);
		
		gamePaused = false;
	}
	
	public virtual void beginMissions(){
		missions.Begin();
	}
	
	public virtual void setHoldContinue(){
		if(PlayerPrefs.GetInt("Gadget Smoke Number") > 0){//Need to pay to use the continue
				holdContinue = true;
		}
		else{
			holdContinue = false;
		}
	}
	
	/// <summary>
	/// Only requests the pause through pauseGame; the next running Update halts the thief and
	/// tweens. It also swaps the pause button for the menu and sends it "InIdle".
	/// </summary>
	public virtual void OnApplicationPause(){
		pauseGame = true;
		pauseButton.SetActive(false);
		pauseMenu.gameObject.SetActive(true);
		pauseMenu.SendMessage("InIdle");
	}
	
	public virtual void UnloadUnusedAssets(){
	}
	
	/// <summary>
	/// timeleft starts at 0, so the first frame sets myFps at once. After that, at 60 fps with
	/// timeScale 1, about 30 samples of 60 give 60 every 0.5 s.
	/// </summary>
	public virtual void detectFps(){
		timeleft -= Time.deltaTime;
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// Interval ended - start new interval
		if( timeleft <= 0.0f )
		{
			myFps = (int)(accum/frames);
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
	
	/// <summary>
	/// Puts every child of levelNode 560 units beyond the left edge of the camera's view.
	/// </summary>
	public virtual void cleanLevelNode(){
		foreach (Transform t in levelNode.transform){
			Vector3 position = t.position;
			position.x = transform.position.x - main.screenWidthReference/2-560;
			t.position = position;
		}
	}
}
