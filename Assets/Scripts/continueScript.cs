/*
 * A button that spends one stored smoke gadget to continue the run. A click briefly shrinks obj
 * and restores its scale. outthis then lowers the stored count, raises the used counter and
 * TitleWords.numUsed, and sets GameManager's continue flag. While the count is 0, Update zeroes
 * GameManager.continueTime every frame.
 */
using UnityEngine;

[System.Serializable]
public class continueScript : MonoBehaviour {

	public GameObject MainCamera;
	public UILabel lableNumber;
	public GameObject obj;

	private TweenScale Ts;

	private Vector3 V;

	public void Start() {
		this.lableNumber.text=PlayerPrefs.GetInt("Gadget Smoke Number")+"";
	}

	public void Update () {

		if (PlayerPrefs.GetInt("Gadget Smoke Number") == 0) {
			GameManager.continueTime = 0;
		}
	}

	public void outthis()
	{
		if (PlayerPrefs.GetInt("Gadget Smoke Number") > 0) {
			GameManager.continueBool = true;

			GameManager.continueTime = 0;

			PlayerPrefs.SetInt("Gadget Smoke Number",PlayerPrefs.GetInt("Gadget Smoke Number")-1);

			PlayerPrefs.SetInt("Gadget Smoke Used",PlayerPrefs.GetInt("Gadget Smoke Used")+1);

			TitleWords.numUsed+=1;

			this.lableNumber.text=PlayerPrefs.GetInt("Gadget Smoke Number")+"";
		}
	}

	public void OnClick() {

		if (Config.isFreemiumVersion)
			MainMenuAdsAndroid.hiddenBanner ();



		// V is taken only when no press tween is running, so a quick second click never records
		// the shrunk scale as the resting size. For example, a resting scale of 1 presses down to
		// 0.7.
		if (this.Ts == null || !this.Ts.enabled) this.V = this.obj.transform.localScale;

		this.Ts = TweenScale.Begin(this.obj,0.1f,this.V-new Vector3(0.3f,0.3f,0));

		this.Ts.eventReceiver = this.gameObject;

		this.Ts.callWhenFinished = "onFinshed";

	}

	public void onFinshed()
	{
		this.Ts = TweenScale.Begin(this.obj,0.1f,this.V);
		
		this.Ts.eventReceiver = this.gameObject;
		
		this.Ts.callWhenFinished = "outthis";
	}
}
