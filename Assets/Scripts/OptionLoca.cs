/*
 * Fills the options screen labels with localized messages on start and hides GameCenterObj.
 */
using UnityEngine;
using ex2D;
public class OptionLoca : MonoBehaviour {

	public LocalizationDBLoader lDB;
	public UILabel labelOption;
	public UILabel labelMusique;
	public UILabel labelCredit;
	public UILabel labelSon;
	public UILabel labelValider;
	public UILabel labelColorful;
	public GameObject GameCenterObj;

	public UILabel musicOn;
	public UILabel musicOff;
	public UILabel soundOn;
	public UILabel soundOff;
	public string langue="en";
	// Use this for initialization
	public void Start () {
		LocCtrl.i.LoadDB();
		labelOption.text       = LocCtrl.i.db.GetMessage(68);
		labelMusique.text       = LocCtrl.i.db.GetMessage(33);
		labelCredit.text       = LocCtrl.i.db.GetMessage(36);
		labelSon.text      = LocCtrl.i.db.GetMessage(34);
		labelValider.text      = LocCtrl.i.db.GetMessage(56);
		labelColorful.text      = LocCtrl.i.db.GetMessage(23);

		// The music and sound toggles share the same two messages, 14 for on and 15 for off.
		musicOn.text = LocCtrl.i.db.GetMessage(14);
		soundOn.text = LocCtrl.i.db.GetMessage(14);
		musicOff.text = LocCtrl.i.db.GetMessage(15);
		soundOff.text = LocCtrl.i.db.GetMessage(15);

		GameCenterObj.gameObject.SetActive(false);

	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
