/*
 * Runs a paged shop for eight skills. OnGUI turns a long horizontal mouse swipe into a one-step
 * change of index_selected and stores its direction in valid. The next Update plays that change:
 * it fades the name, price and page number through tween callbacks, moves the arrows, shows or
 * removes the sale banner and slides two alternating content panels. The old page dot shrinks, its
 * callback swaps dot sprites and grows the new dot, and that tween's callback sets isValid again,
 * so swipes are ignored until the chain ends. PlayerPrefs holds each skill's unlocked state and
 * the diamond count.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class Compentences : MonoBehaviour
{
	public LocalizationDBLoader lDB;

	public UILabel labelRetuor;

	public UILabel labelMonbutin;

	public UILabel labelCompete;

	public UILabel labelLtp;

	public UILabel labelRtp;

	public UILabel labelUne;

	public UILabel labelPromo;

	public GameObject labelPrice;

	public GameObject[] labelName = new GameObject[8];

	public UISprite[] AchButton = new UISprite[3];

	public UILabel[] labelAchButton = new UILabel[3];

	public GameObject Content_Current;

	public GameObject Content_Right;

	public UISprite ImgCurrent;

	public UISprite ImgRight;

	public UILabel DescriptionCurrent;

	public UILabel DescriptionRight;

	/// <summary>
	/// Pointer positions at mouse down and at the latest drag or release, in GUI coordinates, used
	/// to measure a swipe.
	/// </summary>
	private Vector2 first;

	private Vector2 second;

	/// <summary>
	/// Sign of the last horizontal drag relative to the press point: -1 leftward, 1 rightward,
	/// reset to 0 after each release.
	/// </summary>
	private int direction;

	private float offset;

	/// <summary>
	/// Minimum horizontal travel in GUI pixels; a release 80 or fewer pixels from the press point
	/// is not a swipe.
	/// </summary>
	private int distanceOffset = 80;

	/// <summary>
	/// Pending page change set by OnGUI or setValid: 1 after stepping back to the previous skill,
	/// -1 after stepping forward, 0 once Update has started the transition.
	/// </summary>
	private int valid;

	public int index_selected;

	public int totalCount = 7;

	public bool can;

	public bool change;

	/// <summary>
	/// Index shown before the current change; its dot shrinks, its content slides out and its name
	/// label is the one faded out.
	/// </summary>
	private int lastIndex;

	/// <summary>
	/// Price shown for each skill, filled in Start with the sale price when the skill is on sale
	/// and the regular price otherwise.
	/// </summary>
	public int[] skillPrice = new int[8];

	/// <summary>
	/// PlayerPrefs keys holding each skill's unlocked state, in the same order as mySKILLS;
	/// ButtonToF treats 1 as owned, while PointSpriteName treats any nonzero value as owned.
	/// </summary>
	public string[] skillNamestr = new string[8]
	{
		"Skill Buyer 1 Unlocked",
		"Skill Buyer 2 Unlocked",
		"Skill Buyer 3 Unlocked",
		"Skill Superjump Unlocked",
		"Skill Collec 1 Unlocked",
		"Skill Collec 2 Unlocked",
		"Skill Collec 3 Unlocked",
		"Skill Dogsens Unlocked"
	};

	/// <summary>
	/// Picture sprite names per skill; entries 3 and 7 are read from the Skin atlas and all others
	/// from MessageBox.
	/// </summary>
	private string[] atlasStr = new string[8] { "M1", "M2", "M3", "super_jump", "M10", "M11", "M12", "le6" };

	private string[] DescriptionStr = new string[8];

	public string langue = "en";

	public UIAtlas Skin;

	public UIAtlas MessageBox;

	public GameObject[] objects;

	private TweenScale ts;

	/// <summary>
	/// Seconds used by every fade and dot scale tween on this screen.
	/// </summary>
	private float duration_circlePoint = 0.65f;

	/// <summary>
	/// Local scales for small gray dots, small yellow dots and the selected dot.
	/// </summary>
	private Vector3 vector_Small_Gray = new Vector3(21f, 19f, 0f);

	private Vector3 vector_Small_Yellow = new Vector3(22f, 24f, 0f);

	private Vector3 vector_Big = new Vector3(38f, 37f, 0f);

	public SKILLS[] mySKILLS = new SKILLS[8];

	public GameObject Object_Sale;

	/// <summary>
	/// True while the help popup blocks swipes; Update clears it on the first mouse release after
	/// the popup object is inactive.
	/// </summary>
	public bool pupupValid = true;

	/// <summary>
	/// False while a page transition runs; OnGUI ignores input until updateIsValid sets it back.
	/// </summary>
	public bool isValid = true;

	public GameObject arrowLeft;

	public GameObject arrowRight;

	public ArrowRightAnim arrowRightAnim;

	public ArrowLeftAnim arrowLeftAnim;

	public GameObject labelPageNum;

	/// <summary>
	/// Banner position captured in Start so removePromo can put it back after iTween has moved it.
	/// </summary>
	public Vector3 sale_position;

	public GameObject Pop_Help1;

	public virtual void Start()
	{
		// The help popup is hidden, and swiping allowed at once, unless both help flags are
		// already nonzero.
		if (PlayerPrefs.GetInt("Help Popups Displayed") == 0 || PlayerPrefs.GetInt("Help Skills Displayed") == 0)
		{
			Pop_Help1.gameObject.SetActive(false);
			pupupValid = false;
		}
		sale_position = new Vector3(Object_Sale.transform.position.x, Object_Sale.transform.position.y, Object_Sale.transform.position.z);
		LocCtrl.i.LoadDB();
		labelPromo.text = LocCtrl.i.db.GetMessage(16);
		labelRetuor.text = LocCtrl.i.db.GetMessage(13);
		labelMonbutin.text = LocCtrl.i.db.GetMessage(63);
		labelCompete.text = LocCtrl.i.db.GetMessage(28);
		labelAchButton[0].text = LocCtrl.i.db.GetMessage(46);
		labelAchButton[1].text = LocCtrl.i.db.GetMessage(52);
		labelAchButton[2].text = LocCtrl.i.db.GetMessage(46);
		labelLtp.text = LocCtrl.i.db.GetMessage(17);
		labelRtp.text = LocCtrl.i.db.GetMessage(17);
		labelUne.text = LocCtrl.i.db.GetMessage(80);
		// Fixed order linking each array slot to its skill; skillNamestr, atlasStr and the message
		// indices all follow this order.
		mySKILLS[0] = SKILLS.BUYER;
		mySKILLS[1] = SKILLS.COMPATRIOT;
		mySKILLS[2] = SKILLS.TRADER;
		mySKILLS[3] = SKILLS.JUMPER;
		mySKILLS[4] = SKILLS.COLLEC1;
		mySKILLS[5] = SKILLS.COLLEC2;
		mySKILLS[6] = SKILLS.COLLEC3;
		mySKILLS[7] = SKILLS.DOGSENSE;
		int num = 0;
		while (num < 8)
		{
			// Freemium and premium builds read prices from different handlers; every price and
			// sale lookup below makes the same choice.
			if (Config.isFreemiumVersion)
			{
				skillPrice[num] = ((!ItemsValueHandler.isSkillOnSale(mySKILLS[num])) ? ItemsValueHandler.getSkillPrice(mySKILLS[num]) : ItemsValueHandler.getSkillSale(mySKILLS[num]));
			}
			else
			{
				skillPrice[num] = ((!ItemsValueHandlerPremium.isSkillOnSale(mySKILLS[num])) ? ItemsValueHandlerPremium.getSkillPrice(mySKILLS[num]) : ItemsValueHandlerPremium.getSkillSale(mySKILLS[num]));
			}
			num++;
		}
		// Names come from messages 472 to 479 and descriptions from 480 to 487, one per skill.
		num = 0;
		while (num < 8)
		{
			((UILabel)labelName[num].GetComponent(typeof(UILabel))).text = LocCtrl.i.db.GetMessage(472 + num);
			DescriptionStr[num] = LocCtrl.i.db.GetMessage(480 + num);
			UISprite sprite = (UISprite)objects[num].GetComponent("UISprite");
			// Each dot gets a yellow or gray sprite by unlocked state, the large variant for the
			// selected index; PointLocalScale then sizes only the small ones.
			PointSpriteName(sprite, skillNamestr[num], num);
			PointLocalScale(sprite);
			num++;
		}
		lastIndex = index_selected;
		arrowRightAnim.setAction(true);
		arrowLeftAnim.pauseAnimation();
		((UILabel)labelPageNum.GetComponent(typeof(UILabel))).text = "1";
		((UILabel)labelName[index_selected].GetComponent(typeof(UILabel))).enabled = true;
		DescriptionCurrent.text = DescriptionStr[index_selected];
		((UILabel)labelPrice.GetComponent(typeof(UILabel))).text = TextFormattingTools.SpacingNumbers(skillPrice[index_selected]);
		// An unlocked skill never shows the sale banner, so Start stops here.
		if (PlayerPrefs.GetInt(skillNamestr[index_selected]) != 0)
		{
			return;
		}
		if (((!Config.isFreemiumVersion) ? ItemsValueHandlerPremium.isSkillOnSale(mySKILLS[index_selected]) : ItemsValueHandler.isSkillOnSale(mySKILLS[index_selected])))
		{
			Object_Sale.gameObject.SetActive(true);
			UILabel salePrice = (UILabel)GameObject.Find("LabelPrice_SP").GetComponent(typeof(UILabel));
			if (Config.isFreemiumVersion)
			{
				salePrice.text = TextFormattingTools.SpacingNumbers(ItemsValueHandler.getSkillSale(mySKILLS[index_selected]));
			}
			else
			{
				salePrice.text = TextFormattingTools.SpacingNumbers(ItemsValueHandlerPremium.getSkillSale(mySKILLS[index_selected]));
			}
			// The banner slides to x 0 over 1.2 seconds at constant speed, and promoAnimation runs
			// when it arrives.
			Hash hash = new Hash();
			hash.Add("x", 0);
			hash.Add("time", 1.2f);
			hash.Add("oncomplete", "promoAnimation");
			hash.Add("oncompletetarget", base.gameObject);
			hash.Add("easetype", "linear");
			hash.Add("name", "showSale");
			iTween.MoveTo(Object_Sale, hash);
			// The first banner shown while the flag is 0 records the time in BounsLocal.judgeTime
			// and sets the flag, which Update clears 120 seconds later.
			if (PlayerPrefs.GetInt("BuyButNoPromoItem") == 0)
			{
				BounsLocal.judgeTime = Time.time;
				PlayerPrefs.SetInt("BuyButNoPromoItem", 1);
			}
		}
	}

	public virtual void Update()
	{
		// Buy buttons are recomputed every frame, so a change in ownership or diamonds shows
		// without a page change.
		ButtonToF();
		// Once the help popup is inactive, the next mouse release unblocks swiping.
		if (Input.GetMouseButtonUp(0) && !Pop_Help1.gameObject.activeSelf && pupupValid)
		{
			pupupValid = false;
		}
		// Lets other code request a refresh of the selected dot's sprite from its PlayerPrefs
		// state.
		if (change)
		{
			UISprite sprite = (UISprite)objects[index_selected].GetComponent("UISprite");
			PointSpriteName(sprite, skillNamestr[index_selected], index_selected);
			change = false;
		}
		// Runs in the same frame a swipe is detected, before the slide branch below resets valid
		// to 0.
		if (valid != 0)
		{
			// Name and price fade to 0, and their callbacks write and fade in the new values, so
			// the text swaps while invisible.
			TweenAlpha nameFade = TweenAlpha.Begin(labelName[lastIndex], duration_circlePoint, 0f);
			nameFade.eventReceiver = base.gameObject;
			nameFade.callWhenFinished = "updateNameAlpha";
			TweenAlpha priceFade = TweenAlpha.Begin(labelPrice, duration_circlePoint, 0f);
			priceFade.eventReceiver = base.gameObject;
			priceFade.callWhenFinished = "updatePriceAlpha";
			// At the first page the left arrow becomes transparent; at the last page the right
			// arrow is deactivated, and leaving the last page reactivates it.
			if (index_selected == 0)
			{
				showArrowLeft(false);
				arrowLeftAnim.pauseAnimation();
			}
			if (index_selected == 7)
			{
				showArrowRight(false);
				arrowRightAnim.pauseAnimation();
			}
			else if (lastIndex == 7)
			{
				showArrowRight(true);
				arrowRightAnim.setAction(true);
			}
			movePageNum();
			// Only the arrows that stay usable are moved beside the newly selected dot.
			switch (index_selected)
			{
			case 0:
				moveArrowRight();
				break;
			case 7:
				moveArrowLeft();
				break;
			default:
				moveArrowRight();
				moveArrowLeft();
				break;
			}
			// The banner shows only for a skill not yet unlocked and on sale; any other page
			// removes it.
			if (PlayerPrefs.GetInt(skillNamestr[index_selected]) == 0 && ((!Config.isFreemiumVersion) ? ItemsValueHandlerPremium.isSkillOnSale(mySKILLS[index_selected]) : ItemsValueHandler.isSkillOnSale(mySKILLS[index_selected])))
			{
				Object_Sale.gameObject.SetActive(true);
				UILabel salePrice = (UILabel)GameObject.Find("LabelPrice_SP").GetComponent(typeof(UILabel));
				if (Config.isFreemiumVersion)
				{
					salePrice.text = TextFormattingTools.SpacingNumbers(ItemsValueHandler.getSkillSale(mySKILLS[index_selected]));
				}
				else
				{
					salePrice.text = TextFormattingTools.SpacingNumbers(ItemsValueHandlerPremium.getSkillSale(mySKILLS[index_selected]));
				}
				Hash hash = new Hash();
				hash.Add("x", 0);
				hash.Add("time", 1.2f);
				hash.Add("oncomplete", "promoAnimation");
				hash.Add("oncompletetarget", base.gameObject);
				hash.Add("easetype", "linear");
				hash.Add("name", "showSale");
				iTween.MoveTo(Object_Sale, hash);
				if (PlayerPrefs.GetInt("BuyButNoPromoItem") == 0)
				{
					BounsLocal.judgeTime = Time.time;
					PlayerPrefs.SetInt("BuyButNoPromoItem", 1);
				}
			}
			else
			{
				removePromo();
			}
		}
		// Clears the flag once more than 120 seconds have passed since judgeTime.
		if (PlayerPrefs.GetInt("BuyButNoPromoItem") == 1 && !(Time.time - BounsLocal.judgeTime <= 120f))
		{
			PlayerPrefs.SetInt("BuyButNoPromoItem", 0);
		}
		// Backward step. The panels take turns: an odd new index goes into Content_Current and the
		// old one into Content_Right, an even index the reverse. For example, 3 to 2 puts page 2
		// in Content_Right sliding in from the left while Content_Current, holding page 3, slides
		// out to the right.
		if (valid == 1 && index_selected >= 0)
		{
			isValid = false;
			if (index_selected % 2 == 1)
			{
				DescriptionCurrent.text = DescriptionStr[index_selected];
				DescriptionRight.text = DescriptionStr[lastIndex];
				// Pictures for indices 3 and 7 come from the Skin atlas, all others from
				// MessageBox.
				if (index_selected != 3 && index_selected != 7)
				{
					ImgCurrent.atlas = MessageBox;
				}
				else
				{
					ImgCurrent.atlas = Skin;
				}
				ImgCurrent.spriteName = atlasStr[index_selected];
				if (lastIndex != 3 && lastIndex != 7)
				{
					ImgRight.atlas = MessageBox;
				}
				else
				{
					ImgRight.atlas = Skin;
				}
				ImgRight.spriteName = atlasStr[lastIndex];
				Content_Right.animation.Play("ContentMtoR");
				Content_Current.animation.Play("ContentLtoM");
			}
			else
			{
				DescriptionRight.text = DescriptionStr[index_selected];
				DescriptionCurrent.text = DescriptionStr[lastIndex];
				if (index_selected != 3 && index_selected != 7)
				{
					ImgRight.atlas = MessageBox;
				}
				else
				{
					ImgRight.atlas = Skin;
				}
				ImgRight.spriteName = atlasStr[index_selected];
				if (lastIndex != 3 && lastIndex != 7)
				{
					ImgCurrent.atlas = MessageBox;
				}
				else
				{
					ImgCurrent.atlas = Skin;
				}
				ImgCurrent.spriteName = atlasStr[lastIndex];
				Content_Right.animation.Play("ContentLtoM");
				Content_Current.animation.Play("ContentMtoR");
			}
			valid = 0;
			// The old dot shrinks to small gray scale; turnLeftZoomOut then swaps the sprites and
			// grows the new dot.
			ts = TweenScale.Begin(objects[lastIndex], duration_circlePoint, vector_Small_Gray);
			ts.eventReceiver = base.gameObject;
			ts.callWhenFinished = "turnLeftZoomOut";
		}
		else
		{
			// Otherwise only a forward step (valid -1) goes on: the new page slides in from the
			// right and the old one out to the left, with the same odd and even panel rule.
			if (index_selected > totalCount || valid != -1)
			{
				return;
			}
			isValid = false;
			if (index_selected % 2 == 1)
			{
				DescriptionCurrent.text = DescriptionStr[index_selected];
				if (index_selected != 3 && index_selected != 7)
				{
					ImgCurrent.atlas = MessageBox;
				}
				else
				{
					ImgCurrent.atlas = Skin;
				}
				ImgCurrent.spriteName = atlasStr[index_selected];
				DescriptionRight.text = DescriptionStr[lastIndex];
				if (lastIndex != 3 && lastIndex != 7)
				{
					ImgRight.atlas = MessageBox;
				}
				else
				{
					ImgRight.atlas = Skin;
				}
				ImgRight.spriteName = atlasStr[lastIndex];
				Content_Current.animation.Play("ContentRtoM");
				Content_Right.animation.Play("ContentMtoL");
			}
			else
			{
				DescriptionRight.text = DescriptionStr[index_selected];
				if (index_selected != 3 && index_selected != 7)
				{
					ImgRight.atlas = MessageBox;
				}
				else
				{
					ImgRight.atlas = Skin;
				}
				ImgRight.spriteName = atlasStr[index_selected];
				DescriptionCurrent.text = DescriptionStr[lastIndex];
				if (lastIndex != 3 && lastIndex != 7)
				{
					ImgCurrent.atlas = MessageBox;
				}
				else
				{
					ImgCurrent.atlas = Skin;
				}
				ImgCurrent.spriteName = atlasStr[lastIndex];
				Content_Current.animation.Play("ContentMtoL");
				Content_Right.animation.Play("ContentRtoM");
			}
			valid = 0;
			ts = TweenScale.Begin(objects[lastIndex], duration_circlePoint, vector_Small_Gray);
			ts.eventReceiver = base.gameObject;
			ts.callWhenFinished = "turnRightZoomIn";
		}
	}

	/// <summary>
	/// Stops the sale title animation, returns the banner to the position saved in Start and hides
	/// it.
	/// </summary>
	public virtual void removePromo()
	{
		promoPauseAnimation();
		Object_Sale.transform.position = sale_position;
		Object_Sale.gameObject.SetActive(false);
	}

	/// <summary>
	/// Reads swipes from raw GUI mouse events while no transition runs and no help popup blocks
	/// input. A rightward drag steps back one skill and a leftward drag steps forward, within 0 to
	/// 7, and only when the release lies more than 80 pixels from the press. For example, a press
	/// at x 300 and release at x 150 give offset -150 and direction -1, so index 2 becomes 3 and
	/// valid becomes -1.
	/// </summary>
	public virtual void OnGUI()
	{
		if (!isValid || pupupValid)
		{
			return;
		}
		if (Event.current.type == EventType.MouseDown)
		{
			first = Event.current.mousePosition;
		}
		if (Event.current.type == EventType.MouseDrag)
		{
			second = Event.current.mousePosition;
			if (second.x < first.x)
			{
				direction = -1;
			}
			if (second.x > first.x)
			{
				direction = 1;
			}
		}
		if (Event.current.type == EventType.MouseUp)
		{
			second = Event.current.mousePosition;
			offset = second.x - first.x;
			if (direction != 0 && !(Mathf.Abs(offset) <= distanceOffset))
			{
				// lastIndex is updated even when the 0 or 7 limit keeps the index unchanged; valid
				// then stays 0 and nothing animates.
				lastIndex = index_selected;
				if (direction == 1)
				{
					if (index_selected > 0)
					{
						index_selected--;
						valid = direction;
					}
				}
				else if (direction == -1 && index_selected < 7)
				{
					index_selected++;
					valid = direction;
				}
			}
			first = second;
			direction = 0;
		}
	}

	/// <summary>
	/// Shows exactly one of three buy buttons with its label: slot 1 when the selected skill is
	/// unlocked, slot 0 when the diamond count is below its price, slot 2 otherwise; can is true
	/// only in that last case.
	/// </summary>
	public virtual void ButtonToF()
	{
		int index = default(int);
		if (PlayerPrefs.GetInt(skillNamestr[index_selected]) == 1)
		{
			can = false;
			index = 0;
			while (index < 3)
			{
				AchButton[index].enabled = index == 1;
				labelAchButton[index].enabled = index == 1;
				index++;
			}
		}
		else if (PlayerPrefs.GetInt("Number Of Diams") < skillPrice[index_selected])
		{
			can = false;
			index = 0;
			while (index < 3)
			{
				AchButton[index].enabled = index == 0;
				labelAchButton[index].enabled = index == 0;
				index++;
			}
		}
		else
		{
			can = true;
			index = 0;
			while (index < 3)
			{
				AchButton[index].enabled = index == 2;
				labelAchButton[index].enabled = index == 2;
				index++;
			}
		}
	}

	/// <summary>
	/// Tween callback after the old dot has shrunk. The old dot takes the small sprite of its color
	/// and the new dot the large one, gray staying gray and any other sprite becoming yellow; the
	/// new dot then grows to vector_Big, and updateIsValid ends the transition.
	/// </summary>
	public virtual void turnRightZoomIn()
	{
		GameObject lastPoint = objects[lastIndex];
		UISprite smallCircle = (UISprite)lastPoint.GetComponent(typeof(UISprite));
		if (smallCircle.spriteName.Equals("Circle_Large_Gray"))
		{
			smallCircle.spriteName = "Circle_Small_Gray";
		}
		else
		{
			smallCircle.spriteName = "Circle_Small_Yellow";
		}
		PointLocalScale(smallCircle);
		GameObject newPoint = objects[index_selected];
		UISprite bigCircle = (UISprite)newPoint.GetComponent(typeof(UISprite));
		if (bigCircle.spriteName.Equals("Circle_Small_Gray"))
		{
			bigCircle.spriteName = "Circle_Large_Gray";
		}
		else
		{
			bigCircle.spriteName = "Circle_Large_Yellow";
		}
		PointLocalScale(bigCircle);
		ts = TweenScale.Begin(newPoint, duration_circlePoint, vector_Big);
		ts.eventReceiver = base.gameObject;
		ts.callWhenFinished = "updateIsValid";
	}

	/// <summary>
	/// Same steps as turnRightZoomIn, used after a backward step.
	/// </summary>
	public virtual void turnLeftZoomOut()
	{
		GameObject lastPoint = objects[lastIndex];
		UISprite smallCircle = (UISprite)lastPoint.GetComponent(typeof(UISprite));
		if (smallCircle.spriteName.Equals("Circle_Large_Gray"))
		{
			smallCircle.spriteName = "Circle_Small_Gray";
		}
		else
		{
			smallCircle.spriteName = "Circle_Small_Yellow";
		}
		PointLocalScale(smallCircle);
		GameObject newPoint = objects[index_selected];
		UISprite bigCircle = (UISprite)newPoint.GetComponent(typeof(UISprite));
		if (bigCircle.spriteName.Equals("Circle_Small_Gray"))
		{
			bigCircle.spriteName = "Circle_Large_Gray";
		}
		else
		{
			bigCircle.spriteName = "Circle_Large_Yellow";
		}
		PointLocalScale(bigCircle);
		ts = TweenScale.Begin(newPoint, duration_circlePoint, vector_Big);
		ts.eventReceiver = base.gameObject;
		ts.callWhenFinished = "updateIsValid";
	}

	/// <summary>
	/// Fades the newly selected name in after the old one has faded out.
	/// </summary>
	public virtual void updateNameAlpha()
	{
		TweenAlpha.Begin(labelName[index_selected], duration_circlePoint, 1f);
	}

	/// <summary>
	/// Writes the new price while the label is transparent, then fades it in.
	/// </summary>
	public virtual void updatePriceAlpha()
	{
		((UILabel)labelPrice.GetComponent(typeof(UILabel))).text = TextFormattingTools.SpacingNumbers(skillPrice[index_selected]);
		TweenAlpha.Begin(labelPrice, duration_circlePoint, 1f);
	}

	/// <summary>
	/// Only small sprites get a scale here; large dots keep the scale their tween gave them.
	/// </summary>
	public virtual void PointLocalScale(UISprite obj)
	{
		if (obj.spriteName.Equals("Circle_Small_Gray"))
		{
			obj.transform.localScale = vector_Small_Gray;
		}
		if (obj.spriteName.Equals("Circle_Small_Yellow"))
		{
			obj.transform.localScale = vector_Small_Yellow;
		}
	}

	/// <summary>
	/// Yellow marks a skill whose PlayerPrefs key is nonzero and gray one that is still locked; the
	/// dot at index_selected gets the large variant.
	/// </summary>
	public virtual void PointSpriteName(UISprite obj, string str, int i)
	{
		if (PlayerPrefs.GetInt(str) == 0)
		{
			if (i == index_selected)
			{
				obj.spriteName = "Circle_Large_Gray";
			}
			else
			{
				obj.spriteName = "Circle_Small_Gray";
			}
		}
		else if (i == index_selected)
		{
			obj.spriteName = "Circle_Large_Yellow";
		}
		else
		{
			obj.spriteName = "Circle_Small_Yellow";
		}
	}

	public virtual void updateIsValid()
	{
		isValid = true;
	}

	public virtual void movePageNum()
	{
		TweenAlpha fade = TweenAlpha.Begin(labelPageNum, duration_circlePoint, 0f);
		fade.eventReceiver = base.gameObject;
		fade.callWhenFinished = "updateLabelPageNumAlpha";
	}

	/// <summary>
	/// Moves the page number to the selected dot's x, shows its 1-based index, then fades it back
	/// in.
	/// </summary>
	public virtual void updateLabelPageNumAlpha()
	{
		GameObject point = objects[index_selected];
		labelPageNum.transform.position = new Vector3(point.transform.position.x, labelPageNum.transform.position.y, labelPageNum.transform.position.z);
		((UILabel)labelPageNum.GetComponent(typeof(UILabel))).text = "" + (index_selected + 1);
		TweenAlpha.Begin(labelPageNum, duration_circlePoint, 1f);
	}

	public virtual void moveArrowRight()
	{
		updateArrowRightAlpha();
	}

	/// <summary>
	/// Places the right arrow 0.139573 world units right of the selected dot, at z 0, and restarts
	/// its animation.
	/// </summary>
	public virtual void updateArrowRightAlpha()
	{
		arrowRightAnim.pauseAnimation();
		GameObject point = objects[index_selected];
		arrowRight.transform.position = new Vector3(point.transform.position.x + 0.139573f, point.transform.position.y, 0f);
		callRightAnim();
	}

	public virtual void callRightAnim()
	{
		arrowRightAnim.setAction(true);
	}

	public virtual void moveArrowLeft()
	{
		updateArrowLeftAlpha();
	}

	/// <summary>
	/// Mirror of updateArrowRightAlpha, placing the arrow the same distance to the left.
	/// </summary>
	public virtual void updateArrowLeftAlpha()
	{
		arrowLeftAnim.pauseAnimation();
		GameObject point = objects[index_selected];
		arrowLeft.transform.position = new Vector3(point.transform.position.x - 0.139573f, point.transform.position.y, 0f);
		callLeftAnim();
	}

	public virtual void callLeftAnim()
	{
		arrowLeftAnim.setAction(true);
	}

	/// <summary>
	/// The left arrow hides by transparency, while the right arrow is deactivated instead.
	/// </summary>
	public virtual void showArrowLeft(bool show)
	{
		UISprite sprite = (UISprite)arrowLeft.GetComponent(typeof(UISprite));
		if (show)
		{
			sprite.alpha = 1f;
		}
		else
		{
			sprite.alpha = 0f;
		}
	}

	public virtual void showArrowRight(bool show)
	{
		if (show)
		{
			arrowRight.gameObject.SetActive(true);
		}
		else
		{
			arrowRight.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Lets other code trigger the transition Update plays for a swipe, using 1 or -1 as OnGUI
	/// does.
	/// </summary>
	public virtual void setValid(int direction)
	{
		valid = direction;
	}

	public virtual void setLastIndex(int index)
	{
		lastIndex = index;
	}

	/// <summary>
	/// Runs when the banner's slide ends: starts the Sale_Title animation and stops any iTween
	/// still on the banner.
	/// </summary>
	public virtual void promoAnimation()
	{
		GameObject saleTitle = GameObject.Find("Sale_Title");
		PromoTitle promoTitle = (PromoTitle)saleTitle.GetComponent(typeof(PromoTitle));
		promoTitle.startAnimation();
		iTween.Stop(Object_Sale);
	}

	/// <summary>
	/// Unlike promoAnimation, tolerates a missing Sale_Title object.
	/// </summary>
	public virtual void promoPauseAnimation()
	{
		GameObject saleTitle = GameObject.Find("Sale_Title");
		if (saleTitle != null)
		{
			PromoTitle promoTitle = (PromoTitle)saleTitle.GetComponent(typeof(PromoTitle));
			promoTitle.pauseAnimation();
		}
	}

	public virtual void Main()
	{
	}
}
