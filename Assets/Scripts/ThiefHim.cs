/*
 * A menu button that keeps two character sprites pulsing in turn and, when clicked, clears the
 * menu away and loads the gameplay scene. Awake works out a shrunk and an enlarged target scale
 * from each sprite's starting scale. OnEnable starts a four-step loop: ScaleOut, waitForScaleIn,
 * ScaleIn and waitForScaleOut each start a tween whose finish callback names the next step.
 * OnClick is guarded by the static validataOnclick flag. It stores the hero choice, removes the
 * music object and tweens the menu elements off-screen. Tween callbacks then run
 * updateBackgroundTexture, updateHerTexture and playGame, which sets the flag again after starting
 * the load.
 */
using UnityEngine;

[System.Serializable]
public class ThiefHim : MonoBehaviour {

	public GameObject ThiefHerDark;
	public GameObject ThiefHimDark;
	public GameObject ThiefHer;

	public AudioClip SoundClick;

    public MenuTipsAnim menuTipsAnim;

    private TweenScale ts;

    public GameObject ThiefHimScale;
    public GameObject ThiefHerScale;

    private Vector3 vector_Big;
    private Vector3 vector_Small;
    private Vector3 vector_Big_Her;
    private Vector3 vector_Small_Her;

    public GameObject obj;

    public UIAtlas m_Atlas;

    public GameObject button_Help;
    public GameObject bar_Booty;
    public GameObject bar_Options;
    public GameObject fackbook;
    public GameObject diamonds;
    public GameObject title;
    public GameObject background;
    public GameObject him;

    public GameObject goLeft;

    private UISprite currentGameObject_Sprite;

    private UISprite backgroudObject_Sprite;

    /// <summary>
    /// Static, so it is shared by every instance and survives scene loads. The first click clears
    /// it, and only playGame sets it again, so clicks during the transition are ignored.
    /// </summary>
    [System.NonSerialized]
    public static bool validataOnclick = true;

	public void Awake()
	{
        // The targets are computed once from the scale at Awake, so later tweens never compound.
        // For example, a localScale of (100,100) gives small (80,80) and big (110,110), with z
        // fixed at 1.
        vector_Small = new Vector3(ThiefHimScale.transform.localScale.x * 0.8f, ThiefHimScale.transform.localScale.y * 0.8f, 1);
        vector_Big = new Vector3(ThiefHimScale.transform.localScale.x * 1.1f, ThiefHimScale.transform.localScale.y * 1.1f, 1);

        vector_Small_Her = new Vector3(ThiefHerScale.transform.localScale.x * 0.8f, ThiefHerScale.transform.localScale.y * 0.8f, 1);
        vector_Big_Her = new Vector3(ThiefHerScale.transform.localScale.x * 1.1f, ThiefHerScale.transform.localScale.y * 1.1f, 1);
	}

    public void Start()
    {
        // Cached so updateHerTexture can swap the sprite name without looking the component up
        // again.
        currentGameObject_Sprite = this.ThiefHer.GetComponent("UISprite") as UISprite;

        backgroudObject_Sprite = background.GetComponent("UISprite") as UISprite;
    }

	public void OnEnable()
	{
		ScaleOut ();
	}

	public void Update()
	{
		
	}

	public void ScaleOut()
	{
        // Only the ThiefHimScale tween gets a finish callback. The ThiefHerScale tween has the
        // same 0.8-second duration, so both finish together.
        this.ts = TweenScale.Begin(ThiefHimScale, 0.8f, vector_Big);
        TweenScale.Begin(ThiefHerScale, 0.8f, vector_Small_Her);

        this.ts.eventReceiver = this.gameObject;

        this.ts.callWhenFinished = "waitForScaleIn";

    }


    public void waitForScaleIn()
	{
		
		// Tweening obj to zero over one second acts as a timer between pulses; its callback goes
		// on to ScaleIn.
		this.ts = TweenScale.Begin (this.obj, 1f, new Vector3 (0f, 0f, 0f));
		
		this.ts.eventReceiver = this.gameObject;

		this.ts.callWhenFinished = "ScaleIn";

	}

	public void ScaleIn()
	{
        // The reverse of ScaleOut: the him sprite shrinks while the her sprite grows.
        this.ts = TweenScale.Begin(ThiefHimScale, 0.8f, vector_Small);
        TweenScale.Begin(ThiefHerScale, 0.8f, vector_Big_Her);

        this.ts.eventReceiver = this.gameObject;

        this.ts.callWhenFinished = "waitForScaleOut";

    }

    public void waitForScaleOut()
	{
		// A second one-second wait whose callback returns to ScaleOut, closing the loop.
		this.ts = TweenScale.Begin (this.obj, 1f, new Vector3 (0f, 0f, 0f));
		
		this.ts.eventReceiver = this.gameObject;
		
		this.ts.callWhenFinished = "ScaleOut";

	}

	public void FixedUpdate()
	{
		
	}

	public void  OnClick()
	{
        if (ThiefHim.validataOnclick)
		{

            ThiefHim.validataOnclick = false;

            PlayerPrefs.SetInt("Hero Selected", 0);

            // The banner is hidden only when Under13 is 0 and the build is the freemium version.
            if (PlayerPrefs.GetInt("Under13") == 0 && Config.isFreemiumVersion)
                MainMenuAdsAndroid.hiddenBanner();

            MenuMusic.created = false;

            GameObject music = GameObject.FindGameObjectWithTag("Music");

            GameObject.Destroy(music);

			// The click sound plays only when the sound option is exactly 1.
			if (PlayerPrefs.GetInt ("Options Sound") == 1) {
				audio.PlayOneShot(SoundClick);
			}

            this.menuTipsAnim.hideLabel();

			// Each animation is stopped before its position tween, so it cannot keep driving the
			// transform while the tween moves it off-screen.
			this.button_Help.animation.Stop();

			TweenPosition.Begin(this.button_Help,0.4f ,new Vector3(0,-450,0));

			this.bar_Booty.animation.Stop();

			TweenPosition.Begin(this.bar_Booty,0.4f ,new Vector3(-940,-200,0));

			this.bar_Options.animation.Stop();

			TweenPosition.Begin(this.bar_Options,0.4f ,new Vector3(940,-200,0));
			
			TweenPosition.Begin(this.fackbook,0.4f ,new Vector3(-840,269,1.5f));
			
			TweenPosition.Begin(this.diamonds,0.4f ,new Vector3(840,0,1.5f));

			this.title.animation.Stop();

            TweenPosition.Begin(this.title, 0.4f, new Vector3(0, 630, 1.5f));

            // The background fades to half alpha over 0.4 seconds. updateBackgroundTexture then
            // swaps its sprite and restores full alpha.
            TweenAlpha fadeBackground = TweenAlpha.Begin(this.background, 0.4f, 0.5f);
			fadeBackground.eventReceiver = this.gameObject;
			fadeBackground.callWhenFinished = "updateBackgroundTexture";


            // Grows to 1.5 times its current scale while moving toward the centre.
            TweenScale.Begin(this.him, 0.5f, new Vector3(this.him.transform.localScale.x * 1.5f, this.him.transform.localScale.y * 1.5f, 1));
            TweenPosition.Begin(this.him, 0.5f, new Vector3(0, -86, 0));

            // This local, found by name, hides the ThiefHer field here. updateHerTexture later
            // acts on the field's object, through the sprite cached in Start.
            GameObject ThiefHer = GameObject.Find("Sprite (ThiefHer)");

            TweenPosition.Begin(ThiefHer, 0.5f, new Vector3(-291, -119, 1));
            TweenAlpha fadeHer = TweenAlpha.Begin(ThiefHer, 0.5f, 0.5f);

            fadeHer.eventReceiver = this.gameObject;

            fadeHer.callWhenFinished = "updateHerTexture";


			// goLeft's 0.5-second move finishes with the other 0.5-second tweens, after the
			// 0.4-second ones, and its callback starts playGame.
			TweenPosition moveLeft = TweenPosition.Begin(this.goLeft, 0.5f ,new Vector3(-284,-30,-1));

			moveLeft.eventReceiver = this.gameObject;

			moveLeft.callWhenFinished = "playGame";
		
		}
	}

	public void updateHerTexture()
	{		
		
		// After the sprite is swapped, duration-0 tweens set alpha and scale at once.
		currentGameObject_Sprite.spriteName = "ThiefHerDark";
		
		TweenAlpha.Begin (this.ThiefHer, 0, 1);

        TweenScale.Begin(this.ThiefHer, 0, new Vector3(330, 468, 1));
	}

	public void updateBackgroundTexture()
	{

		// The atlas is set before the sprite name so the name is looked up in the new atlas.
		backgroudObject_Sprite.atlas = m_Atlas;

        backgroudObject_Sprite.spriteName = "GUI-Screen-Background";
		
		TweenAlpha.Begin (this.background, 0, 1);
	}
	
	public void  playGame()
	{

		Application.LoadLevel ("GamePlay");

        // Without this reset, the static flag would stay false and the button would ignore clicks
        // the next time the menu loads.
        ThiefHim.validataOnclick = true;
	}

}

[System.Serializable]
public enum DifficultyLevel : int
{
	VeryEasy = 0,
	Easy = 1,
	Normal = 2,
	Hard = 3,
	VeryHard = 4,
}

[System.Serializable]
public enum DisplayType : int
{
	None = 0,
	AssignMisssion = 1,
	RemindMission = 2,
	FinishMission = 3,
}

[System.Serializable]
public enum ItemType : int
{
	None = 0,
	Oil_Bottle_1 = 1,
	Oil_Bottle_2 = 2,
	Oil_Bottle_3 = 3,
	Rocket_Shoes_1 = 4,
	Rocket_Shoes_2 = 5,
	Rocket_Shoes_3 = 6,
	Electro_Breaker_1 = 7,
	Electro_Breaker_2 = 8,
	Electro_Breaker_3 = 9,
	ScoreX2		= 10,
	ScoreX3		= 11,
	ScoreX4		= 12,
	Vacuum_1 = 13,
	Vacuum_2 = 14,
	Vacuum_3 = 15,
}

[System.Serializable]
public enum LevelID : int
{
	None = 0,
	Level1 = 1,
	Level2 = 2,
	Level3 = 3,
	Level4 = 4,
	Level5 = 5,
	Level6 = 6,
	Level7 = 7,
	Level8 = 8,
	Level9 = 9,
	Level10 = 10,
}

[System.Serializable]
public enum ObjectType : int
{
	None = 0,
	Diamond = 1,
	Platform = 2,
	Obstacle = 3,
	Guard = 4,
	Item = 5,
	Painting = 6,
	RemovedPlatform = 7,
	DiamondSpawner = 8,
}

[System.Serializable]
public enum PatternType : int
{
	None = 0,
	Item = 1,
	Platform = 2,
	FixedObstacle = 3,
	MovingObstacle = 4,
	Alarm = 5,
	Obstacle = 6,
}

[System.Serializable]
public enum PauseSwitchID : int
{
	Mission = 0,
	Option = 1,
	Credits = 2,
}

[System.Serializable]
public enum ProbabilityLevel : int
{
	Rare = 0,
	Occasional = 1,
	Regular = 2,
	Frequent = 3,
	Numerous = 4,
	/// <summary>
	/// Normal and Numerous share the value 4, so they compare equal, and either name may appear
	/// when 4 is turned into text.
	/// </summary>
	Normal = 4,
}
