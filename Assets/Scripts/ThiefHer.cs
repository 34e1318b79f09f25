/*
 * Selects the female hero on the menu and runs the transition into GamePlay. A click, guarded by
 * the static ThiefHim.validataOnclick, saves the choice, removes the persistent music object and
 * tweens the menu items off screen. Three tweens call back into this object by method name: the
 * background fade swaps the background sprite, the fade of him swaps the other hero to a dark
 * sprite, and the goRight move loads GamePlay and sets the guard again.
 */
using UnityEngine;
using System;

[Serializable]
public class ThiefHer : MonoBehaviour
{
    public GameObject ThiefHerDark;
    public GameObject ThiefHimDark;
    public AudioClip SoundClick;
    public MenuTipsAnim menuTipsAnim;
    public UIAtlas m_Atlas;
    public GameObject button_Help;
    public GameObject bar_Booty;
    public GameObject bar_Options;
    public GameObject fackbook;
    public GameObject diamonds;
    public GameObject title;
    public GameObject background;
    public GameObject him;
    public GameObject goRight;
	
	public ThiefHer ()
	{
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void FixedUpdate ()
	{
	}
	
	public virtual void OnClick ()
	{
		if (ThiefHim.validataOnclick) {
			// Clearing the shared flag first stops any further click from starting a second
			// transition until playGame sets it back.
			ThiefHim.validataOnclick = false;
			PlayerPrefs.SetInt ("Hero Selected", 1);
			if (PlayerPrefs.GetInt ("Under13") == 0 && Config.isFreemiumVersion)
			MainMenuAdsAndroid.hiddenBanner ();
			
			// created is reset before the music object is destroyed, so a later MenuMusic instance
			// can make itself persistent again.
			MenuMusic.created = false;
			GameObject musicObj = GameObject.FindGameObjectWithTag ("Music");
			Destroy (musicObj);
			
			if (PlayerPrefs.GetInt ("Options Sound") == 1)
			audio.PlayOneShot (SoundClick);
			
			menuTipsAnim.hideLabel ();
			
			button_Help.animation.Stop ();
			TweenPosition.Begin (this.button_Help, 0.4f, new Vector3 (0, -(450), 0));
			
			bar_Booty.animation.Stop ();
			TweenPosition.Begin (this.bar_Booty, 0.4f, new Vector3 (-(940), -(200), 0));
			bar_Options.animation.Stop ();
			TweenPosition.Begin (this.bar_Options, 0.4f, new Vector3 (940, -(200), 0));
			TweenPosition.Begin (this.fackbook, 0.4f, new Vector3 (-(840), 269, 1.5f));
			TweenPosition.Begin (this.diamonds, 0.4f, new Vector3 (840, 0, 1.5f));
			this.title.animation.Stop ();
			TweenPosition.Begin (this.title, 0.4f, new Vector3 (0, 630, 1.5f));
			
			var tweenBG = TweenAlpha.Begin (this.background, 0.4f, 0.5f);
			tweenBG.eventReceiver = this.gameObject;
			tweenBG.callWhenFinished = "updateBackgroundTexture";
			
			// Depth 1 draws this hero above the other menu sprites while it grows and moves.
			var gThiefHer = GameObject.Find ("Sprite (ThiefHer)");
			var thiefH = gThiefHer.GetComponent ("UISprite") as UISprite;
			thiefH.depth = 1;
			
			// Example: a local scale of (200,200,1) grows to (300,300,1) over 0.5 s.
			TweenScale.Begin (gThiefHer, 0.5f, new Vector3 (gThiefHer.transform.localScale.x * 1.5f, gThiefHer.transform.localScale.y * 1.5f, 1));
			TweenPosition.Begin (gThiefHer, 0.5f, new Vector3 (-40, -80, 0));
			
			TweenPosition.Begin (this.him, 0.5f, new Vector3 (231, -117, 1));
			var tweenHim = TweenAlpha.Begin (this.him, 0.5f, 0.5f);
			tweenHim.eventReceiver = this.gameObject;
			tweenHim.callWhenFinished = "updateHimTexture";
			
			var tweenright = TweenPosition.Begin (this.goRight, 0.5f, new Vector3 (330, -61, -(1)));
			tweenright.eventReceiver = this.gameObject;
			tweenright.callWhenFinished = "playGame";
		}
	}
	
	public virtual void updateHimTexture ()
	{
		var gThiefHim = GameObject.Find ("Sprite (ThiefHim)");
		var thiefH = gThiefHim.GetComponent ("UISprite") as UISprite;
		thiefH.spriteName = "ThiefHimDark";
		// Zero-duration tweens snap the dark sprite's alpha to 1 and its scale to the given size
		// after the half fade.
		TweenAlpha.Begin (gThiefHim, 0, 1);
		TweenScale.Begin (gThiefHim, 0, new Vector3 (458, 446, 1));
	}
	
	public virtual void updateBackgroundTexture ()
	{
		var gGUI = GameObject.Find ("Sprite (Main)");
		var main = gGUI.GetComponent ("UISprite") as UISprite;
		
		main.atlas = this.m_Atlas;
		main.spriteName = "GUI-Screen-Background";
		// The background was faded to 0.5, so alpha is set straight back to 1 once the new sprite
		// is in place.
		TweenAlpha.Begin (gGUI, 0, 1);
	}
	
	public virtual void playGame ()
	{
		Application.LoadLevel ("GamePlay");
		// The guard is set again here so the selection works when the menu is shown later.
		ThiefHim.validataOnclick = true;
	}
}
