/*
 * Sets the help popup's button and title texts from the localization database on every frame,
 * choosing the back title by the help key held in OptionOutfits.str.
 */
using System;
[Serializable]
public class HelpLoca :  UnityEngine.MonoBehaviour {
 public LocalizationDBLoader lDB;
 public UILabel labelOk;
 public UILabel labelNe;
     public UILabel labelTop_back;
     public UILabel labelTop; 
   public string langue = "en";
  public virtual void Start() {}
  /// <summary>
  /// Reloads the database and rewrites all labels each frame, so a change to OptionOutfits.str
  /// shows on the next frame. A key not listed leaves labelTop_back unchanged.
  /// </summary>
  public virtual void Update() {
    LocCtrl.i.LoadDB();
    labelOk.text = LocCtrl.i.db.GetMessage(533);
    labelNe.text = LocCtrl.i.db.GetMessage(534);
    labelTop.text = LocCtrl.i.db.GetMessage(506);
	switch(OptionOutfits.str){
	case "Help Outfits Displayed":
	labelTop_back.text = LocCtrl.i.db.GetMessage(524);
	break;
	case "Help Bonus Displayed":
	labelTop_back.text = LocCtrl.i.db.GetMessage(525);
	break;
	case "Help Gadgets1 Displayed":
	labelTop_back.text = LocCtrl.i.db.GetMessage(526);
	break;
	case "Help Gadgets2 Displayed":
	labelTop_back.text = LocCtrl.i.db.GetMessage(527);
	break;
	case "Help Skills Displayed":
	labelTop_back.text = LocCtrl.i.db.GetMessage(528);
	break;
	case "Help Challenges Displayed":
	labelTop_back.text = LocCtrl.i.db.GetMessage(529);
	break;
	case "Help Collections Displayed":
	labelTop_back.text = LocCtrl.i.db.GetMessage(530);
	break;
	case "Help Statistics Displayed":
	labelTop_back.text = LocCtrl.i.db.GetMessage(531);
	break;
	case "Help More Diamonds Displayed":
	labelTop_back.text = LocCtrl.i.db.GetMessage(532);
	break;
	}
  }

  public virtual void Main() {}
}
