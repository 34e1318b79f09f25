/*
 * Drives the player character of a side-scrolling run: it turns taps or the space key into jumps
 * and moves the body up and down through named iTween value tweens, whose update callbacks set the
 * height. It settles the body on the floor or on platform tops found through trigger contacts. The
 * trigger handlers also sort whatever the body touches into landings, rebounds, hits, alarms and
 * pick-ups. Pick-ups start timed effects whose end times live in static fields, which Update
 * counts down and shows on a label. Much of the state is static and shared with other game
 * scripts, and initGameData must run before the first Update, which Awake ensures and reset
 * repeats.
 */
using UnityEngine;
using UnityScript.Lang;

public class CharacterManager : MonoBehaviour {
	public string testHeroName = null;
	public string testOutfitID = null;
	/// <summary>
	/// heroName and outfitID are spliced into every clip name as
	/// Thief_&lt;heroName&gt;_&lt;outfitID&gt;_&lt;clip&gt;_Animation, so together they must name
	/// clips that exist on the sprite animation.
	/// </summary>
	public static string heroName;
	public static string outfitID;
	public GameObject MainCamera;
	public GameObject guard;
	/// <summary>
	/// onTheGround, jumping and falling together give the vertical phase: jump sets jumping, fall
	/// sets falling and hitGround sets onTheGround, and Update and the trigger handlers read them
	/// in combination.
	/// </summary>
	bool onTheGround = true;
	bool jumping;
	bool falling;
	/// <summary>
	/// Cleared on every grounded frame and by topJump2 when double jump is on; while it is true, a
	/// tap outside the grace period starts no jump.
	/// </summary>
	bool hasJumped;
	public float jumpHeight;
	public float jumpSpeed;
	public float fallSpeed=1;
	float topJumpHeight;
	public float topJumpSpeed;
	public float sprintSpeed=1;
	public float offset;
	bool sprint;
	public bool doubleJump=false;
	public static bool sDoubleJump;
	bool doubleJumpDone;
	public bool superJump=false;
	public static bool sSuperJump;
	public float superJumpHeight;
	public float superJumpSpeed=1;
	public bool platformCollision=false;
	public static bool sPlatformCollision;
	public float height;
	public float width;
	public float contactMargin=5;
	public bool backToPosition=false;
	public static bool sBackToPosition;
	/// <summary>
	/// One target x per alarm level, indexed by the integer value of GameManager.alarmLevel, so it
	/// needs an entry for every level the alarm can reach.
	/// </summary>
	public float[] positionInLevel;
	/// <summary>
	/// The x the body is steered to: sprint tweens move it toward the target, slowing obstacles
	/// pull it back, and moveOffset turns it into the transform's x.
	/// </summary>
	public static float currentPositionInLevel;
	public bool moveToNextLevel=false;
	/// <summary>
	/// Holds the last trackDepth positions, oldest first; trackMoves keeps the length fixed by
	/// adding one and shifting one every physics step.
	/// </summary>
	Array trackMove;
	int trackDepth=2;
	/// <summary>
	/// deltaMove.y is the vertical change over the last physics step, negative while descending;
	/// OnTriggerEnter uses it to tell a landing from a side contact.
	/// </summary>
	public static Vector3 deltaMove;
	/// <summary>
	/// Set by a frontal hit on a solid obstacle, it makes moveOffset follow the transform instead
	/// of driving it; landing on a platform, or leaving an obstacle mid-jump, clears it.
	/// </summary>
	public static bool blocked;
	public bool jumpBlocked=false;
	public AudioClip soundJump;
	public AudioClip soundFall = null;
    public AudioClip soundDiamond = null;
    public AudioClip soundBreakElec = null;
    public AudioClip soundHoover = null;
    public AudioClip soundOil = null;
    public AudioClip soundBoost = null;
    public AudioClip soundPaintNew = null;
    public AudioClip soundScoreMultiplier = null;

    public AudioClip HERO_LANDWOOD = null;
    public AudioClip HERO_LANDBRICK = null;
 
    public AudioClip HERO_USEDIAMHOOVER = null;
    public AudioClip HERO_USEPILL = null;
    public AudioClip HERO_USEBONUS = null;
    public AudioClip HERO_HURTCART = null;
    public AudioClip HERO_HURTWOOD = null;
    public AudioClip HERO_HURTBRICK = null;
    public AudioClip HERO_USESMOKE = null;
    public AudioClip GUARD_CATCH = null;
    public AudioClip HERO_CATCHPAINTOWN = null;
    public AudioClip ROBOTDOG_BITE = null;

    public AudioClip PROPS_ALARME = null;
    public AudioClip PROPS_CHESTBROKEN = null;
    public AudioClip PROPS_EJECTWOOD = null;
    public AudioClip PROPS_CAMERADETECT = null;
    public AudioClip PROPS_ROBOTBALLDETECT = null;
    public AudioClip PROPS_SECURITYDETECT = null;
    public AudioClip alarmSound = null;
    public AudioClip GUARD_COME = null;
    public AudioClip HERO_SURPRISED = null;
    


	public GameObject trailPrefab;
	GameObject trailJump;
	bool hasBeenBlockedInAir;
	Vector3 originalPosBoxCollider;
	public static bool inputActive;
	public float reboundFactor=1;
	bool bouncing;
	public float boostSpeedFactor = 1;
	public float boostSpeedTime = 1;
	float remainingBoostSpeedTime;
	bool boosting;
	float initBoostTime;
	public ItemManager[] itemCollected;
	bool caught;
	/// <summary>
	/// These hold the Time.time at which each effect ends, or 0 when none has been started, and
	/// Update compares them with the current time.
	/// </summary>
	public static float cameraActivated = 0;
	public static bool isVacuumActive;
	public static float vacuumActivated =0;
	public static float scoreX2Activated=0;
	public static float scoreX3Activated=0;
	public static float scoreX4Activated=0;
	public static bool stockScore;
	public static int addScore;
	public static bool GameEnded;
	public static float endGameTimer;
	public static int useNumOfbonus;
	public static int bonusVaccumGathered;
	public static int bonusElecGathered;
	public static int bonusEnergyGathered;
	public static int bonusScoreGathered;
	public static int timesOfJump;
	/// <summary>
	/// timePause_1 is the time of the last unpaused frame and timePause_2 the length of the pause
	/// in progress; together they let Update push running end times back by the paused span.
	/// </summary>
	public static float timePause_1;
	public static float timePause_2=0;
	
	public GameObject oilPrefab;
	GameObject LastJumpPlatform = null;
	public GameObject perfect = null;
	
	int doubleJumpCount = 0;
	/// <summary>
	/// Offset from the transform's y down to the bottom of the box collider, so the vertical logic
	/// can work on the feet.
	/// </summary>
	float bottomMargin;
	
	/// <summary>
	/// A grace period: a tap still jumps for this many seconds after the last grounded frame. With
	/// 0.2 and the last grounded frame at 10.0 s, a tap at 10.15 s jumps, while one at 10.25 s
	/// depends on the other conditions.
	/// </summary>
	public float jumpLastChanceTime=0.2f;
	float jumpLastChanceTimer;
	int platformCollisionCounter;
	public GameObject particleDiamsObj = null;
	public GameObject particlePaintObj = null;
	public GameObject particleItemsObj = null;
	ParticleSystem particleDiams;
	ParticleSystem particlePaint;
	ParticleSystem particleItems;	
	
	public GameObject PfxBoost1 = null;
	public GameObject PfxBoost2 = null;
	public GameObject PfxBoost3 = null;

	public GameObject PfxVacuum1 = null;
	public GameObject PfxVacuum2 = null;
	public GameObject PfxVacuum3 = null;

	public GameObject PfxJammer1 = null;
	public GameObject PfxJammer2 = null;
	public GameObject PfxJammer3 = null;

	GameObject currentItemFX;
	GameObject temp;
	
	public GameObject PfxDropOil;
	
	public UILabel labelItemFB = null;
	
	Color blue,green,red;

	public ParticlePickUpDiamsPoolScript diamsPool;

	public ParticlePickUpItemsPoolScript itemsPool;

	exSpriteAnimation anim;
	BoxCollider selfBoxCollider;
	RaycastHit hit;
	Transform myTransform;

	public GameObject newPerfectGO = null;

	exSpriteAnimation perfectAnim;
	exSprite perfectSprite;
	MeshRenderer perfectRenderer;
	Animation perfectAnimation;

	public Vector3[] tmpArray;
	/// <summary>
	/// Height change of the latest tween step; topJump1 doubles it for the extra rise, and fall
	/// starts its descent one step lower.
	/// </summary>
	float lastJumpOffset;
	bool isTopJump;
	
	public Bounds characterCollisionBounds;
	public Bounds objectCollisionBounds;
	public bool insideWidthContact;
	public bool insideHeightContact;
	public float contactMarginY=0;

	/// <summary>
	/// Runs initGameData before the first Update, so the statics it resets and the components it
	/// caches are ready; newPerfectGO, the three particle objects and labelItemFB must be assigned
	/// for these lines to work.
	/// </summary>
	public virtual void  Awake ()
	{
		perfectAnimation = (Animation)newPerfectGO.GetComponent(typeof(Animation));

		initGameData();
		
		labelItemFB.text = string.Empty;
		Physics.Raycast(new Vector3(0, 0), -Vector3.up, out hit, 100);

	}
	
	/// <summary>
	/// Resets per-run state and consumes at most one boost gadget, largest first. With 0 Giga, 2
	/// Super and 3 Small stored, it takes a Super, leaving 1, adds one to Super Boost Used and sets
	/// initBoostTime to 10, which Update later turns into a boost. reset calls this again, so each
	/// reset can consume another gadget.
	/// </summary>
	public virtual void  initGameData ()
	{
		// The three label colours mark item level 0, 1 and 2 in useItem, and the gadget size of
		// the starting boost in Update.
		blue.a = 1;
        blue.r = 0.3f;
        blue.g = 0.65f;
        blue.b = 0.91f;
		
		green.a = 1;
        green.r = 0.58f;
        green.g = 0.8f;
        green.b = 0;
		
		red.a = 1;
        red.r = 0.8f;
        red.g = 0;
        red.b = 0;
		
		isVacuumActive = false;
		particleDiams = (ParticleSystem)particleDiamsObj.GetComponent(typeof(ParticleSystem));
		particlePaint = (ParticleSystem)particlePaintObj.GetComponent(typeof(ParticleSystem));
		particleItems = (ParticleSystem)particleItemsObj.GetComponent(typeof(ParticleSystem));
		
  		// Must run before the jump flags are copied into their static twins below.
  		SetSuperJumps ();
  		
		cameraActivated = 0;
		scoreX2Activated = 0;
		scoreX3Activated = 0;
		scoreX4Activated = 0;
		jumping = false;
		falling = false;
		hasJumped = false;
		GameEnded = false;
		endGameTimer = -1;
		stockScore = false;
		initBoostTime = 0;
		if (PlayerPrefs.GetInt ("Gadget Giga Boost Number") > 0) {
			PlayerPrefs.SetInt ("Gadget Giga Boost Number", PlayerPrefs.GetInt ("Gadget Giga Boost Number") - 1);
			PlayerPrefs.SetInt ("Gadget Giga Boost Used", PlayerPrefs.GetInt ("Gadget Giga Boost Used") + 1);
			initBoostTime = 20;
		} else if (PlayerPrefs.GetInt ("Gadget Super Boost Number") > 0) {
			PlayerPrefs.SetInt ("Gadget Super Boost Number", PlayerPrefs.GetInt ("Gadget Super Boost Number") - 1);
			PlayerPrefs.SetInt ("Gadget Super Boost Used", PlayerPrefs.GetInt ("Gadget Super Boost Used") + 1);
			initBoostTime = 10;
		} else if (PlayerPrefs.GetInt ("Gadget Small Boost Number") > 0) {
			PlayerPrefs.SetInt ("Gadget Small Boost Number", PlayerPrefs.GetInt ("Gadget Small Boost Number") - 1);
			PlayerPrefs.SetInt ("Gadget Small Boost Used", PlayerPrefs.GetInt ("Gadget Small Boost Used") + 1);
			initBoostTime = 5;
		}
		timesOfJump = 0;
		useNumOfbonus = 0;
		LastJumpPlatform = null;
		selfBoxCollider = (BoxCollider)gameObject.GetComponent (typeof(BoxCollider));
		sDoubleJump = doubleJump;
		sSuperJump = superJump;
		sPlatformCollision = platformCollision;
		sBackToPosition = backToPosition;
		blocked = false;
		originalPosBoxCollider = selfBoxCollider.center;
		hasBeenBlockedInAir = false;
		inputActive = true;
		caught = false;
		// A collider centred at y 40 with height 100 gives -10, so a transform at y 60 has its
		// feet at 50.
		bottomMargin = selfBoxCollider.center.y - selfBoxCollider.size.y / 2;
		// Hero 0 uses the stored outfit number as it is; the other hero's stored number is lowered
		// by 7 first, so a stored 9 becomes "2" in the clip names.
		if (PlayerPrefs.GetInt ("Hero Selected") == 0) {
			heroName = "Him";
			outfitID = PlayerPrefs.GetInt ("Outfit M Current").ToString ();
		} else {
			heroName = "Her";
			outfitID = (PlayerPrefs.GetInt ("Outfit F Current")-7).ToString ();
		}
		anim = (exSpriteAnimation)GetComponent(typeof(exSpriteAnimation));
		iTween.Init(gameObject);
	}

	/// <summary>
	/// Overrides the Inspector values: with the skill unlocked, hero 0 gets the super jump and the
	/// other hero gets the double jump; with it locked, both are off.
	/// </summary>
	public virtual void SetSuperJumps ()
	{
		if (PlayerPrefs.GetInt ("Skill Superjump Unlocked") == 1) {
			if (PlayerPrefs.GetInt ("Hero Selected") == 0) {
				superJump = true;
				doubleJump = false;
			} else {
				superJump = false;
				doubleJump = true;
			}
		} else {
			superJump = false;
			doubleJump = false;
		}
	}
	
	/// <summary>
	/// Places the body at the target x for the current alarm level and chooses its depth by the
	/// platform collision flag, as OnPlatformCollisionChange does later. It fills trackMove with
	/// trackDepth copies of the start position, so the first deltaMove is 0.
	/// </summary>
	public virtual void  Start ()
	{
		Vector3 position = transform.position;
		position.x = positionInLevel [(int)GameManager.alarmLevel];
		transform.position = position;
		currentPositionInLevel = positionInLevel [(int)GameManager.alarmLevel];
		if (sPlatformCollision) {
			position = transform.position;
			position.z = -50;
			transform.position = position;
		} else {
			position = transform.position;
			position.z = -80;
			transform.position = position;
		}
		if (gameObject.GetComponent (typeof(BoxCollider))) {
			width = ((BoxCollider)gameObject.GetComponent (typeof(BoxCollider))).size.x;
			height = ((BoxCollider)gameObject.GetComponent (typeof(BoxCollider))).size.y;
		}
		myTransform = transform;
		trackMove = new Array();
		for (int i = 0; i < trackDepth; i++)
			trackMove.Add (gameObject.transform.position);
	}
	
	/// <summary>
	/// Each frame it keeps the pause bookkeeping, runs the timed effects and their label, checks
	/// the end-game timer, reads jump input and drops the body when raised ground disappears
	/// beneath it.
	/// </summary>
	public virtual void  Update ()
	{
		if(!GameManager.gamePaused&&!GameManager.pauseGame){

				//a pause has just ended: the items still running when it began go on for what they had left
				if(timePause_2 > 0){
					// A pause that began at 100 s and lasted 4 s moves a vacuum ending at 103 s to
					// 107 s, while an effect that had already ended at 98 s is left alone.
					if(cameraActivated > timePause_1) cameraActivated += timePause_2;
					if(vacuumActivated > timePause_1) vacuumActivated += timePause_2;
					if(scoreX2Activated > timePause_1) scoreX2Activated += timePause_2;
					if(scoreX3Activated > timePause_1) scoreX3Activated += timePause_2;
					if(scoreX4Activated > timePause_1) scoreX4Activated += timePause_2;
					timePause_2 = 0;
				}
				timePause_1 = Time.time;
	
		}
		
		if(GameManager.pauseGame&&GameManager.gamePaused){
			// Recomputed on every paused frame, so it holds the whole paused span when play
			// resumes.
			timePause_2 = Time.time - timePause_1;
		}
			

		if (!GameManager.gamePaused) {
			// The gadget boost from initGameData waits until the thief's boostSpeedTime is used
			// up, then starts once and is cleared.
			if (initBoostTime > 0) {
				if (GameManager.main.thief.boostSpeedTime <= 0) {
					GameManager.main.thief.boostSpeedTime = initBoostTime;
					GameManager.main.thief.boost ();
					// 5, 10 and 20 match the small, super and giga gadgets and pick the matching
					// effect and label colour.
					if (initBoostTime == 5) {
						temp = (GameObject)Instantiate (PfxBoost1, transform.position + new Vector3 (20, 90, 0), transform.rotation);
						labelItemFB.color = blue;
					}

					if (initBoostTime == 10) {
						temp = (GameObject)Instantiate (PfxBoost2, transform.position + new Vector3 (20, 90, 0), transform.rotation);
						labelItemFB.color = green;
					}

					if (initBoostTime == 20) {
						temp = (GameObject)Instantiate (PfxBoost3, transform.position + new Vector3 (20, 90, 0), transform.rotation);
						labelItemFB.color = red;
					}

					// Parenting makes the effect follow the body; only one item effect is kept, so
					// the previous one is destroyed.
					temp.transform.parent = transform;
					if (currentItemFX)
						Destroy (currentItemFX);
					currentItemFX = temp;
					initBoostTime = 0;
				}
			}
			// The label shows the rounded seconds left. At zero, endBoost eases the extra speed
			// back down, and the run clip returns to speed 3, the value that boost multiplies.
			if (boosting) {
				remainingBoostSpeedTime -= Time.deltaTime;
				labelItemFB.text = (Mathf.Round (remainingBoostSpeedTime)).ToString ();
				if (remainingBoostSpeedTime <= 0) {
					endBoost ();
					if (currentItemFX)
						Destroy (currentItemFX);
					anim.GetAnimation ("Thief_" + heroName + "_" + outfitID + "_Run_Animation").speed = 3;
				}
			}
	
			if (isVacuumActive) {
				// The vacuum ends once its end time plus any pending pause has passed; the audio
				// source that useItem started for it is stopped, and its label and effect are
				// cleared.
				if ((vacuumActivated + timePause_2) - Time.time <= 0) {
					if (PlayerPrefs.GetInt ("Options Sound") == 1) {
						audio.Stop ();
					}
					isVacuumActive = false;
					labelItemFB.text = string.Empty;
					Destroy (currentItemFX);
					
				} else 
				labelItemFB.text = (Mathf.Round (vacuumActivated + (timePause_2) - Time.time)).ToString ();
					
			}

			// While a multiplier's end is less than 5 s away, the label alpha climbs by 10 per
			// frame and wraps to -140 once it reaches 255, which makes it blink. Because the
			// checks run x2, x3, x4 and then the camera, the last active one writes the label.
			if (scoreX2Activated > 0) {
				labelItemFB.text = "x2";
				if ((scoreX2Activated + (timePause_2) - Time.time) < 5) {
					labelItemFB.alpha += 10;
				} else if ((scoreX2Activated + (timePause_2) - Time.time) < 3) {
					labelItemFB.alpha += 15;
				} else if ((scoreX2Activated + (timePause_2) - Time.time) < 1) {
					labelItemFB.alpha += 20;
				}
				if(labelItemFB.alpha >= 255){
					labelItemFB.alpha =-140;
				}
			}
			if (scoreX3Activated > 0) {
				labelItemFB.text = "x3";
				if ((scoreX3Activated + (timePause_2) - Time.time) < 5) {
					labelItemFB.alpha += 10;
				} else if ((scoreX3Activated + (timePause_2) - Time.time) < 3) {
					labelItemFB.alpha += 15;
				} else if ((scoreX3Activated + (timePause_2) - Time.time) < 1) {
					labelItemFB.alpha += 20;
				}
				if(labelItemFB.alpha >= 255){
					labelItemFB.alpha =-140;
				}
			}
			if (scoreX4Activated > 0) {
				labelItemFB.text = "x4";
				if ((scoreX4Activated + (timePause_2) - Time.time) < 5) {
					labelItemFB.alpha += 10;
				} else if ((scoreX4Activated + (timePause_2) - Time.time) < 3) {
					labelItemFB.alpha += 15;
				} else if ((scoreX4Activated + (timePause_2) - Time.time) < 1) {
					labelItemFB.alpha += 20;
				}
				if(labelItemFB.alpha >= 255){
					labelItemFB.alpha =-140;
				}
			}
			 
			// Rounding means that under 0.5 s left shows 0, which clears the label and the jammer
			// effect on that frame.
			if (cameraActivated + (timePause_2) - Time.time > 0) {
				float remaining = Mathf.Round (cameraActivated + (timePause_2) - Time.time);
				labelItemFB.text = remaining.ToString ();
				if (remaining <= 0) {
					labelItemFB.text = string.Empty;  
					Destroy (currentItemFX);    
				}
	
			}
			// With no boost, no vacuum and every end time still 0, the label is emptied.
			if ((!boosting) && (!isVacuumActive)  && (scoreX2Activated + scoreX3Activated + scoreX4Activated + cameraActivated <= 0)) {
				labelItemFB.text = string.Empty;   
			}

		}
		// Once endGameTimer holds a positive time, finishGame is raised one second after it; the
		// -1 set by initGameData keeps this off.
		if (Time.time - endGameTimer > 1 && endGameTimer > 0) {

			     GameManager.finishGame = true;
	     }
			

		// Stamping each grounded frame is what the grace period measures from.
		if (onTheGround) {
			hasJumped = false;
			jumpLastChanceTimer = Time.time;
		}
		
		if(GameManager.gamePaused)
		   return ;

		if(PauseLaunch.pauseJudge){		
			if(inputActive)
			{
				if (Input.GetKeyDown ("space") || Input.GetMouseButtonDown (0)) {
					if(!jumpBlocked){
						if ((Time.time - jumpLastChanceTimer < jumpLastChanceTime) || (!hasJumped && GameManager.alarmLevel < LevelID.Level2))
							jump ();			
						else if (doubleJump && !hasJumped &&  doubleJumpCount<1&& GameManager.alarmLevel < LevelID.Level2)
							jump ();
					}
				} else if (Input.GetKeyUp ("space") || Input.GetMouseButtonUp (0)) {
					// Releasing while still in the first rise: feet at the original ground count
					// as landed; otherwise topJump1 adds the extra rise.
					if (!isTopJump && jumping && !onTheGround) 
					if (getVPosition () == GameManager.originalGroundLevel)
						onTheGround = true;
					else
						topJump1 ();
				}
			}
		}
		
		// Standing on raised ground: the ray starts 10 above the feet and reaches 100 down. With
		// feet at 150, a hit at 130 is 30 away, beyond 20, so the ground is gone and the body
		// falls; no hit at all does the same.
		if (!jumping && !falling && GameManager.currentGroundLevel != GameManager.originalGroundLevel) {
			if (Physics.Raycast (new Vector3(gameObject.transform.position.x, getVPosition() + 10, gameObject.transform.position.z), -Vector3.up, out hit, 100)) {
				if (hit.distance > 20) {
					GameManager.currentGroundLevel = GameManager.originalGroundLevel;
					fall ();
				}
			} else {
				GameManager.currentGroundLevel = GameManager.originalGroundLevel;
				fall ();
			}
		}
	}

	/// <summary>
	/// Only below Level2, or when at least 10 behind the target and not caught, does it restore
	/// input, start the sprint back, and replay the run clip.
	/// </summary>
	public virtual void run ()
	{
		if ((GameManager.alarmLevel < LevelID.Level2) || ((currentPositionInLevel <= positionInLevel [(int)GameManager.alarmLevel] - 10) && !caught)) {
			if (!inputActive) {
				inputActive = true;
				updatePosition ();
			}
			anim.Play ("Thief_" + heroName + "_" + outfitID + "_Run_Animation");
		}

	}

	/// <summary>
	/// Called from FixedUpdate, so deltaMove is measured over physics steps, the same rhythm the
	/// trigger callbacks keep.
	/// </summary>
	public virtual void trackMoves ()
	{
		trackMove.Add (myTransform.position);
		trackMove.Shift ();
		if (trackMove.length >= 2) {
			// ToBuiltin copies the list into a Vector3 array, whose last two entries are the
			// newest and the previous position.
			tmpArray = trackMove.ToBuiltin(typeof(Vector3)) as Vector3[];
			deltaMove.x = 0;
			deltaMove.y = tmpArray [trackMove.length - 1].y - tmpArray [trackMove.length - 2].y;
			deltaMove.z = 0;				
		}
	}
	
	public virtual void jump ()
	{
	
		// No jumps at all at Level2.
		if(GameManager.alarmLevel == LevelID.Level2)
			return;
		timesOfJump ++;
		lastJumpOffset = 0;
		isTopJump = false;
		if(PlayerPrefs.GetInt("Options Sound") == 1){
		audio.PlayOneShot (soundJump);
		}
		anim.Stop ();
		anim.Play ("Thief_" + heroName + "_" + outfitID + "_RunJump_Animation");
		// A fresh trail for every jump; isJumping keeps moving it with the body.
		trailJump = (GameObject)Instantiate (trailPrefab, gameObject.transform.position, Quaternion.identity);
		// A grounded or bouncing body makes a full jump. A rebound scales the height, so
		// jumpHeight 100 with reboundFactor 1.5 rises 150.
		if (onTheGround || bouncing) {
			onTheGround = false;	
			jumping = true;
			hasJumped = true;
			iTween.StopByName ("fall");
			float jumpMove = jumpHeight;
			float speed = jumpSpeed;
			if (superJump) {
				jumpMove = superJumpHeight;			
				speed = superJumpSpeed;
			}
			if (bouncing) {
				jumpMove *= reboundFactor;
				bouncing = false;
			}
			// The tween feeds each height to isJumping and calls fall when it completes.
			iTween.ValueTo (gameObject, iTween.Hash ("from", getVPosition (), "to", getVPosition () + jumpMove, "name", "jump", "speed", speed, "onupdate", "isJumping", "oncomplete", "fall", "easetype", "easeOutQuad"));
			
		} else {
			// In the air: any rise or fall is stopped and a new rise of jumpHeight starts from the
			// current height.
			onTheGround = false;	
			jumping = true;
			hasJumped = true;
			iTween.StopByName ("fall");
			iTween.StopByName ("fallBlocked");
			iTween.StopByName ("jump");
			iTween.ValueTo (gameObject, iTween.Hash ("from", getVPosition (), "to", getVPosition () + jumpHeight, "name", "doubleJump", "speed", jumpSpeed, "onupdate", "isJumping", "oncomplete", "fall", "easetype", "easeOutQuad"));
			doubleJumpDone = true;
			doubleJumpCount++;
		}
		// After any jump the ground returns to the floor, so landing on a platform again needs a
		// new top contact in OnTriggerEnter.
		GameManager.currentGroundLevel = GameManager.originalGroundLevel;
	}
	
	/// <summary>
	/// The trail is moved only when the step is larger than 1 unit; the offset is taken before the
	/// body moves.
	/// </summary>
	public virtual void isJumping (float newY)
	{
		if (Mathf.Abs (newY - getVPosition()) > 1) {
			trailJump.transform.position = gameObject.transform.position;
		}
		lastJumpOffset = newY - getVPosition ();
		setVPosition (newY);
	}
	
	public virtual void hitObstacle ()
	{
		blocked = true;
		anim.Stop ();
		// Shows the first frame of the hit clip instead of playing it.
		anim.SetFrame ("Thief_" + heroName + "_" + outfitID + "_Hit_Animation", 0);
	}
	
	/// <summary>
	/// With lastJumpOffset 6 and feet at 200, it tweens from 206 to 212, then topJump2 brings the
	/// body back down by 6 and hands over to fall.
	/// </summary>
	public virtual void topJump1 ()
	{
		anim.Stop ();
		anim.Play ("Thief_" + heroName + "_" + outfitID + "_Jumping_Animation");
		iTween.StopByName ("jump");
		iTween.StopByName("doubleJump");
		isTopJump = true;
		topJumpHeight = lastJumpOffset * 2;
		iTween.ValueTo (gameObject, iTween.Hash ("from", getVPosition() + lastJumpOffset, "to", getVPosition() + topJumpHeight, "name", "topJump1", "speed", topJumpSpeed, "onupdate", "isTopJumping", "oncomplete", "topJump2", "easetype", "easeOutQuad"));
	}	
	
	public virtual void topJump2 ()
	{
		// With double jump on, a tap becomes possible again after the extra rise.
		if(doubleJump)
		hasJumped = false;
		iTween.StopByName ("topJump1");
		iTween.ValueTo (gameObject, iTween.Hash ("from", getVPosition(), "to", getVPosition() - lastJumpOffset, "name", "topJump2", "speed", topJumpSpeed, "onupdate", "isTopJumping", "oncomplete", "fall", "easetype", "easeInQuad"));
	}
	
	public virtual void isTopJumping (float newY)
	{
		setVPosition (newY);
	}
	
	/// <summary>
	/// With the ground at 100, feet at 120 start a fall tween down to 100; feet at 98 are snapped
	/// to 100 at once; feet at 99.5 match neither test and nothing happens.
	/// </summary>
	public virtual void fall ()
	{
		// Pauses every tween on the object before the ones below are stopped or started.
		iTween.Pause (gameObject);
		if (!onTheGround && !jumping) {
			if (!blocked) {
				iTween.StopByName ("fall");
			} else { 
				iTween.StopByName ("fallBlocked");
			} 
		}
		
		isTopJump = false;
		if (getVPosition() > GameManager.currentGroundLevel || getVPosition() <= GameManager.currentGroundLevel-1) {
			if (getVPosition() < GameManager.currentGroundLevel) {
				setVPosition (GameManager.currentGroundLevel);
				return;
			}
			onTheGround = false;
			jumping = false;
			falling = true;
			if (!blocked) {
				anim.Stop ();
				anim.Play ("Thief_" + heroName + "_" + outfitID + "_Fall_Animation");
				iTween.StopByName ("jump");
				iTween.StopByName ("topJump1");
				iTween.StopByName ("topJump2");
				if (doubleJumpDone) {
					iTween.StopByName ("doubleJump");	
				}
				// The fall is named "fall", or "fallBlocked" after a hit, so that jump can stop
				// either; neither has an oncomplete, and isFalling ends it through hitGround.
				iTween.ValueTo (gameObject, iTween.Hash ("from", getVPosition() - lastJumpOffset, "to", GameManager.currentGroundLevel, "name", "fall", "speed", fallSpeed, "onupdate", "isFalling", "easetype", "easeInQuad"));
			} else {
				iTween.StopByName ("jump");
				iTween.StopByName ("topJump1");
				iTween.StopByName ("topJump2");
				if (doubleJumpDone) {
					iTween.StopByName ("doubleJump");	
				}
				iTween.StopByName ("fall");
				iTween.ValueTo (gameObject, iTween.Hash ("from", getVPosition() - lastJumpOffset, "to", GameManager.currentGroundLevel, "name", "fallBlocked", "speed", fallSpeed, "onupdate", "isFalling", "easetype", "easeInQuad"));
			} 
		}
	}
	
	public virtual void isFalling (float newY)
	{
		setVPosition (newY);
		// Reaching or passing the ground ends the fall.
		if (getVPosition() <= GameManager.currentGroundLevel) {
			hitGround ();
		}
		
		
	}
	
	/// <summary>
	/// Stops sprinting once the target x for the alarm level is reached.
	/// </summary>
	public virtual void isSprinting (float newX)
	{
		currentPositionInLevel = newX;
		if (currentPositionInLevel >= positionInLevel [(int)GameManager.alarmLevel]) {
			sprint = false;
			if (moveToNextLevel) {
				moveToNextLevel = false;
			}
		}
	
	}
	
	/// <summary>
	/// Stops every rise and fall tween, snaps the feet to the ground, resets the double jump count
	/// and starts the sprint back toward the target x.
	/// </summary>
	public virtual void hitGround ()
	{
		if(PlayerPrefs.GetInt("Options Sound") == 1){
		audio.PlayOneShot (soundFall);}
		iTween.StopByName ("jump");
		iTween.StopByName ("fall");
		iTween.StopByName ("fallBlocked");
		iTween.StopByName ("doubleJump");
		falling = false;
		lastJumpOffset = 0;
		isTopJump = false;
		setVPosition (GameManager.currentGroundLevel);
		anim.Play ("Thief_" + heroName + "_" + outfitID + "_HitGround_Animation");

		onTheGround = true;
		doubleJumpDone = false;
		doubleJumpCount = 0;
		
		updatePosition ();
	}
	
	public virtual void FixedUpdate ()
	{
		trackMoves ();
	}
	
	/// <summary>
	/// Order matters: platform landings come first and return, then rebounds, bites, broken
	/// statues, alarms and solid hits, and finally pick-ups.
	/// </summary>
	public virtual void OnTriggerEnter (Collider other)
	{
		ObjectManager o = (ObjectManager)other.GetComponent (typeof(ObjectManager));
		if (o) {
			objectCollisionBounds = other.bounds;
			// With the top at 100 and contactMarginY 0, feet at 98 after falling 5 give 98 + 5 =
			// 103, which is not below 100, so this is a landing on top; feet rising into the side
			// give a value under 100, which makes it a side contact.
			insideHeightContact = getVPosition () - deltaMove.y < objectCollisionBounds.max.y - contactMarginY;
			if (o.type == ObjectType.Platform || o.type == ObjectType.RemovedPlatform || (o.type == ObjectType.Obstacle && ((ObstacleManager)other.GetComponent (typeof(ObstacleManager))).platform)) {
				if (!insideHeightContact && deltaMove.y <= 0) {
					//Landing on its top
					GameManager.currentGroundLevel = objectCollisionBounds.max.y;
					platformCollisionCounter++;
					if (o.type == ObjectType.Platform)
						MissionManager.JumpToPlatfomNum++;
					blocked = false;
					jumping = false;
					hitGround ();
					return;
				}
			}
			// A bite doesn't return, so alarm and solid checks still follow; a broken statue
			// returns before them.
			if (o.type == ObjectType.Obstacle) {
				ObstacleManager obstacle = (ObstacleManager)other.GetComponent (typeof(ObstacleManager));
				if (obstacle.reboundOnTop && !insideHeightContact && deltaMove.y <= 0) {
					//Landing on a dog or a cart: the thief bounces off it
					if (other.GetComponent (typeof(DogManager)))
						MissionManager.StepOnDogNum++;
					else if (other.GetComponent (typeof(SoundCleaningCart)))
						MissionManager.StepOnCleanerNum++;
					bouncing = true;
					jump ();
					return;
				}
				if (insideHeightContact && other.GetComponent (typeof(DogManager))) {
					//A dog's bite
					MissionManager.BitByDogNum++;
					PlayerPrefs.SetInt ("Times Bitten By Dogs", PlayerPrefs.GetInt ("Times Bitten By Dogs") + 1);
					if (PlayerPrefs.GetInt ("Options Sound") == 1)
						audio.PlayOneShot (ROBOTDOG_BITE);
				}
				if (insideHeightContact && other.GetComponent (typeof(ChestOnStageReset))) {
					//A statue broken on its chest: the thief runs through it
					MissionManager.DestroyStatueNum++;
					PlayerPrefs.SetInt ("Number Of Broken Statues", PlayerPrefs.GetInt ("Number Of Broken Statues") + 1);
					if (PlayerPrefs.GetInt ("Options Sound") == 1) {
						audio.PlayOneShot (PROPS_CHESTBROKEN);
						audio.PlayOneShot (PROPS_EJECTWOOD);
					}
					return;
				}
				if (obstacle.alarm) {
					MissionManager.IsTriggerAlam = true;
					if (PlayerPrefs.GetInt ("Options Sound") == 1)
						audio.PlayOneShot (PROPS_ALARME);
				}
				if (obstacle.solid && insideHeightContact) {
					if (PlayerPrefs.GetInt ("Options Sound") == 1)
						audio.PlayOneShot (HERO_HURTWOOD);
					hitObstacle ();
				}
				// A contact that both raises the alarm and is a solid hit increases the alarm
				// level only once.
				if (obstacle.alarm || (obstacle.solid && insideHeightContact))
					GameManager.increaseAlarmLevel ();
			} else if (o.type == ObjectType.Diamond || o.type == ObjectType.Item || o.type == ObjectType.Painting) {
				//Pick-ups: diamonds, items and paintings
				pickUp ((ItemManager)o);
			}
		}
	}
	
	/// <summary>
	/// Vacuumed diamonds get a Catched message and stay active, since the branch returns before the
	/// deactivation at the end.
	/// </summary>
	public virtual void pickUp (ItemManager item)
	{
		if (item.type == ObjectType.Diamond) {
			GameManager.diamondNumber += item.value;
			particleDiams.Play ();
			if (PlayerPrefs.GetInt ("Options Sound") == 1)
				audio.PlayOneShot (soundDiamond);
			//A row caught whole is a PERFECT
			DiamondsCatchHandle.CatchDiaInBlock (item.transform.parent.gameObject);
			if (DiamondsCatchHandle.FinishedBlock (item.transform.parent.gameObject)) {
				PlayerPrefs.SetInt ("Number Of PERFECT", PlayerPrefs.GetInt ("Number Of PERFECT") + 1);
				newPerfectGO.SetActive (true);
				perfectAnimation.Play ();
			}
			if (isVacuumActive) {
				item.SendMessage ("Catched", true);
				return;
			}
		} else if (item.type == ObjectType.Painting) {
			GameManager.paintingNumber++;
			particlePaint.Play ();
			// AddPainting's result picks the new-painting sound over the one for a painting
			// already owned.
			bool isNew = CollectionManager.AddPainting (item.sCollection, item.iPainting);
			if (PlayerPrefs.GetInt ("Options Sound") == 1)
				audio.PlayOneShot (isNew ? soundPaintNew : HERO_CATCHPAINTOWN);
		} else {
			useItem (item.itemName, item.transform.position);
		}
		item.gameObject.SetActive (false);
	}
	
	//Oil bottles fly to the oil counter, one a level; the other items work at once, 5, 10 or 20 seconds by
	//their level (the score multipliers 10 seconds).
	public virtual void useItem (ItemType itemName, Vector3 position)
	{
		// An item whose enum value is 8 gives kind 7 / 3 = 2 and level 7 % 3 = 1, which is a
		// jammer lasting 10 s. Kinds from 4 on fall into the vacuum branch.
		int kind = ((int)itemName - 1) / 3;
		int level = ((int)itemName - 1) % 3;
		float duration = level == 0 ? 5 : level == 1 ? 10 : 20;
		GameObject fx = null;
		AudioClip sound = soundOil;
		particleItems.Play ();
		if (kind == 0) {
			// Spawns level + 1 oil objects named oil_1(Clone), oil_2(Clone) and so on.
			for (int i = 1; i <= level + 1; i++)
				((GameObject)Instantiate (oilPrefab, position, Quaternion.identity)).name = "oil_" + i + "(Clone)";
		} else if (kind == 1) {
			GameManager.energyNumber++;
			boostSpeedTime = duration;
			boost ();
			sound = soundBoost;
			fx = level == 0 ? PfxBoost1 : level == 1 ? PfxBoost2 : PfxBoost3;
		} else if (kind == 2) {
			GameManager.elecNumber++;
			cameraActivated = Time.time + duration;
			sound = soundBreakElec;
			fx = level == 0 ? PfxJammer1 : level == 1 ? PfxJammer2 : PfxJammer3;
		} else if (kind == 3) {
			GameManager.scoreNumber++;
			stockScore = true;
			if (level == 0)
				scoreX2Activated = Time.time + 10;
			else if (level == 1)
				scoreX3Activated = Time.time + 10;
			else
				scoreX4Activated = Time.time + 10;
			sound = soundScoreMultiplier;
		} else {
			GameManager.vaccumNumber++;
			isVacuumActive = true;
			vacuumActivated = Time.time + duration;
			sound = soundHoover;
			fx = level == 0 ? PfxVacuum1 : level == 1 ? PfxVacuum2 : PfxVacuum3;
		}
		if (PlayerPrefs.GetInt ("Options Sound") == 1) {
			audio.clip = sound;
			audio.Play ();
		}
		// Oil returns before the counters, the label colour and the effect are touched.
		if (kind == 0)
			return;
		// Kinds 1 to 4 map to the four PlayerPrefs bonus names in this order.
		string bonus = new string[] { "Energy", "Elec", "Score", "Vaccum" } [kind - 1];
		PlayerPrefs.SetInt ("Bonus " + bonus + " Used", PlayerPrefs.GetInt ("Bonus " + bonus + " Used") + 1);
		useNumOfbonus++;
		labelItemFB.color = level == 0 ? blue : level == 1 ? green : red;
		if (fx) {
			if (currentItemFX)
				Destroy (currentItemFX);
			currentItemFX = (GameObject)Instantiate (fx, transform.position + new Vector3 (20, 90, 0), transform.rotation);
			currentItemFX.transform.parent = transform;
		}
	}
	
	/// <summary>
	/// Leaving the platform the body stands on drops the ground back to the floor and starts a
	/// fall; leaving an obstacle mid-jump clears blocked.
	/// </summary>
	public virtual void OnTriggerExit (Collider other)
	{
		ObjectManager o = (ObjectManager)other.GetComponent (typeof(ObjectManager));
		if (o) {
			if (o.type == ObjectType.Platform || o.type == ObjectType.RemovedPlatform || (o.type == ObjectType.Obstacle && ((ObstacleManager)other.GetComponent (typeof(ObstacleManager))).platform)) {
				if (!jumping && onTheGround && GameManager.currentGroundLevel > GameManager.originalGroundLevel) {
					GameManager.currentGroundLevel = GameManager.originalGroundLevel;
					platformCollisionCounter--;
					fall ();
				}
				return;
			} else if (o.type == ObjectType.Obstacle) {
				if (!onTheGround && jumping) {
					blocked = false;
				}
			}
			if (blocked && !jumping && onTheGround && !caught) {
				run ();
			}
		}
	}
	
	/// <summary>
	/// Runs every physics step in contact, so a slowing obstacle subtracts its slowingValue from
	/// the level position once per step.
	/// </summary>
	public virtual void OnTriggerStay (Collider other)
	{
		if ((ObjectManager)other.GetComponent (typeof(ObjectManager))) {
			ObjectType type = ((ObjectManager)other.GetComponent (typeof(ObjectManager))).type;
			if (type == ObjectType.Obstacle) {
				// A non-solid, non-platform obstacle marked as a removed platform drops a body
				// standing on raised ground back to the floor.
				if (!jumping && onTheGround && ((ObstacleManager)other.GetComponent (typeof(ObstacleManager))).type == ObjectType.RemovedPlatform && !((ObstacleManager)other.GetComponent (typeof(ObstacleManager))).platform && !((ObstacleManager)other.GetComponent (typeof(ObstacleManager))).solid && GameManager.currentGroundLevel > GameManager.originalGroundLevel) {
					GameManager.currentGroundLevel = GameManager.originalGroundLevel;
					fall ();
				}
				if (((ObstacleManager)other.GetComponent (typeof(ObstacleManager))).slowingValue != 0) {
					currentPositionInLevel -= ((ObstacleManager)other.GetComponent (typeof(ObstacleManager))).slowingValue;
				}
			}
		}
	}

	/// <summary>
	/// When free, the transform follows currentPositionInLevel plus the camera offset; when
	/// blocked, it does the reverse, so the body loses ground relative to the target.
	/// </summary>
	public virtual void moveOffset (float offset)
	{
		if (!blocked) {
			Vector3 position = gameObject.transform.position;
			position.x = currentPositionInLevel + offset;
			gameObject.transform.position = position;
		} else {
			currentPositionInLevel = gameObject.transform.position.x - offset;
		}
	}
	
	/// <summary>
	/// pause and resume act only on the sprite animation and the tweens of this object.
	/// </summary>
	public virtual void pause ()
	{
		anim.Pause ();
		iTween.Pause (gameObject);
	}
	
	/// <summary>
	/// Once set, run and OnTriggerExit no longer restart the run.
	/// </summary>
	public virtual void isCaught ()
	{
		caught = true;
	}
	
	public virtual void resume ()
	{	
		anim.Resume ();	
		iTween.Resume (gameObject);
	}
	
	/// <summary>
	/// Puts the body back at the target x on the original ground before initGameData resets the
	/// remaining state.
	/// </summary>
	public virtual void reset ()
	{
		Vector3 position = transform.position;
		position.x = positionInLevel [(int)GameManager.alarmLevel];
		transform.position = position;
		currentPositionInLevel = positionInLevel [(int)GameManager.alarmLevel];
		setVPosition (GameManager.originalGroundLevel);
		jumpBlocked = false;
		jumping = false;
		onTheGround = true;
		initGameData ();
		
	}
	
	/// <summary>
	/// Below Level2, with input on and not blocked, it replaces any running sprint with one toward
	/// the target; isSprinting tracks its progress.
	/// </summary>
	public virtual void updatePosition ()
	{
		if ((GameManager.alarmLevel < LevelID.Level2) && inputActive && !blocked && currentPositionInLevel != positionInLevel [(int)GameManager.alarmLevel]) {
			sprint = true;
			iTween.StopByName ("goToPosition");
			iTween.ValueTo (gameObject, iTween.Hash ("from", currentPositionInLevel, "to", positionInLevel [(int)GameManager.alarmLevel], "name", "goToPosition", "speed", sprintSpeed, "onupdate", "isSprinting", "easetype", "easeOutExpo"));
		}	
	}
	
	public virtual void dropItem (ObjectType type, bool onFloor)
	{
		// Spawns the oil drop effect 20 behind and 80 above the body.
		Instantiate (PfxDropOil, transform.position + new Vector3 (-20, 80, 0), transform.rotation);
	}
	
	/// <summary>
	/// Eases GameManager.extraSpeed from 0 up to levelSpeed times boostSpeedFactor and speeds up
	/// the run clip by the same factor; Update counts the boost down.
	/// </summary>
	public virtual void boost ()
	{
		boosting = true;
		anim.GetAnimation ("Thief_" + heroName + "_" + outfitID + "_Run_Animation").speed = 3 * boostSpeedFactor;
		remainingBoostSpeedTime = boostSpeedTime;
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", GameManager.levelSpeed * boostSpeedFactor, "name", "accelerateBoost", "speed", sprintSpeed, "onupdate", "isBoosting", "easetype", "easeInOutCubic"));
	}
	
	/// <summary>
	/// Eases the extra speed back to 0; completeBoost runs when that tween ends.
	/// </summary>
	public virtual void endBoost ()
	{
		if(PlayerPrefs.GetInt("Options Sound") == 1){
		audio.Stop ();}
		boosting = false;
		remainingBoostSpeedTime = 0;
		iTween.ValueTo (gameObject, iTween.Hash ("from", GameManager.levelSpeed * boostSpeedFactor, "to", 0, "name", "decelerateBoost", "speed", sprintSpeed, "onupdate", "isBoosting", "oncomplete", "completeBoost", "easetype", "easeInOutCubic"));
	}
	
	public virtual void isBoosting (float additionalSpeed)
	{
		GameManager.extraSpeed = additionalSpeed;
	}
	
	/// <summary>
	/// Once the extra speed is back to 0, it clears the label, starts the sprint back and resets
	/// the guards.
	/// </summary>
	public virtual void completeBoost ()
	{
		boosting = false;
		labelItemFB.text = string.Empty;   
		updatePosition ();
		Camera.mainCamera.GetComponent<GameManager> ().resetGuards ();
	}
	
	public virtual void removeCollider (GameObject go)
	{
		Destroy ((BoxCollider)go.GetComponent (typeof(BoxCollider)));
	}
	
	/// <summary>
	/// setVPosition and getVPosition convert between feet height and transform y by the collider's
	/// bottom offset, so each undoes the other.
	/// </summary>
	public virtual void setVPosition (float val)
	{
		Vector3 position = gameObject.transform.position;
		position.y = val - bottomMargin;
		gameObject.transform.position = position;
	}
	
	public virtual float getVPosition ()
	{
		return gameObject.transform.position.y + bottomMargin;
	}
	
	/// <summary>
	/// The change handlers are ignored until the game is initialised, and each one keeps the
	/// instance field and its static twin in step.
	/// </summary>
	public virtual void OnSuperJumpChange (bool state)
	{
		if (!GameManager.gameInitialized) {
			return;
		}
		superJump = state;
		sSuperJump = state;
	}
	
	public virtual void OnDoubleJumpChange (bool state)
	{
		if (!GameManager.gameInitialized) {
			return;
		}
		doubleJump = state;
		sDoubleJump = state;
	}
	
	public virtual void OnPlatformCollisionChange (bool state)
	{
		
		if (!GameManager.gameInitialized) {
			return;
		}
		platformCollision = state;
		
		sPlatformCollision = state;
		if (sPlatformCollision) {	
			Vector3 position = transform.position;
			position.z = -50;			
			transform.position = position;
		} else {
			Vector3 position = transform.position;
			position.z = -80;			
			transform.position = position;
		}
	}
	
	public virtual void OnBackToPositionChange (bool state)
	{
		if (!GameManager.gameInitialized) {
			return;
		}
		backToPosition = state;
		sBackToPosition = state;
		// Turning this on while behind the target sprints back to it; being ahead of the target
		// causes no move.
		if (backToPosition && currentPositionInLevel < positionInLevel [(int)GameManager.alarmLevel]) {
			iTween.ValueTo (gameObject, iTween.Hash ("from", currentPositionInLevel, "to", positionInLevel [(int)GameManager.alarmLevel], "name", "backToPosition", "speed", sprintSpeed, "onupdate", "isSprinting", "easetype", "easeInOutCubic"));
		}
	}
}
