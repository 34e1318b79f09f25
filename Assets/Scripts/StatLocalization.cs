/*
 * Builds a six-page statistics screen from saved PlayerPrefs counters and localized strings, then
 * lets the player swipe between the pages. Start reads every counter once and formats it into 36
 * value strings, six per page. It also fetches the 36 matching row captions and marks each page as
 * having data or not. OnGUI turns a mouse drag into a page change by setting index_selected,
 * lastIndex and valid. On the next frame Update consumes valid: it refills two alternating content
 * panels, plays their slide animations, and starts a chain of NGUI tweens. The callbacks of that
 * chain swap the page-indicator circles, move the arrows and page number, and finally re-enable
 * swiping through isValid.
 */
using System;
using UnityEngine;


[Serializable]
public class StatLocalization : MonoBehaviour
{

	/// <summary>
	/// Localization source that Start loads and reads captions from. The helper methods further
	/// down read from LocCtrl.i.db instead.
	/// </summary>
	public LocalizationDBLoader lDB ;

	//labels in the screen
	public UILabel labelReturn = null;
	public UILabel labelMon_Butin = null;
	public UILabel labelStats = null;
	public UILabel labelMilleure_Score = null;
	public UILabel labelN1 = null;
	public UILabel labelN2 = null;
	public UILabel labelLeaderBoard = null;
	public UILabel label1_1 = null;
	public UILabel label1_2 = null;
	public UILabel label1_3 = null;
	public UILabel label1_4 = null;
	public UILabel label1_5 = null;
	public UILabel label1_6 = null;
	public UILabel labeltext1_1 = null;
	public UILabel labeltext1_2 = null;
	public UILabel labeltext1_3 = null;
	public UILabel labeltext1_4 = null;
	public UILabel labeltext1_5 = null;
	public UILabel labeltext1_6 = null;
	/// <summary>
	/// Value read from "High Score Jail". GetJailTime treats it as a number of days and splits it
	/// into years, months and days.
	/// </summary>
	public float daynum = 0;
	public UILabel label2_1 = null;
	public UILabel label2_2 = null;
	public UILabel label2_3 = null;
	public UILabel label2_4 = null;
	public UILabel label2_5 = null;
	public UILabel label2_6 = null;
	public UILabel labeltext2_1 = null;
	public UILabel labeltext2_2 = null;
	public UILabel labeltext2_3 = null;
	public UILabel labeltext2_4 = null;
	public UILabel labeltext2_5 = null;
	public UILabel labeltext2_6 = null;
	/// <summary>
	/// Value read from "Total Score Jail", split the same way as daynum but through GetTotalAns.
	/// </summary>
	public int totalscore = 0;
	public UILabel label3_1 = null;
	public UILabel label3_2 = null;
	public UILabel label3_3 = null;
	public UILabel label3_4 = null;
	public UILabel label3_5 = null;
	public UILabel label3_6 = null;
	public UILabel labeltext3_1 = null;
	public UILabel labeltext3_2 = null;
	public UILabel labeltext3_3 = null;
	public UILabel labeltext3_4 = null;
	public UILabel labeltext3_5 = null;
	public UILabel labeltext3_6 = null;
	/// <summary>
	/// Seconds read from "Time With Him"; total_time_F holds the seconds from "Time With Her".
	/// GetHour and GetMinute turn both into hours and minutes.
	/// </summary>
	public int total_time = 0;
	public int total_time_F = 0;
	public UILabel label4_1 = null;
	public UILabel label4_2 = null;
	public UILabel label4_3 = null;
	public UILabel label4_4 = null;
	public UILabel label4_5 = null;
	public UILabel label4_6 = null;
	public UILabel labeltext4_1 = null;
	public UILabel labeltext4_2 = null;
	public UILabel labeltext4_3 = null;
	public UILabel labeltext4_4 = null;
	public UILabel labeltext4_5 = null;
	public UILabel labeltext4_6 = null;
	public UILabel label5_1 = null;
	public UILabel label5_2 = null;
	public UILabel label5_3 = null;
	public UILabel label5_4 = null;
	public UILabel label5_5 = null;
	public UILabel label5_6 = null;
	public UILabel labeltext5_1 = null;
	public UILabel labeltext5_2 = null;
	public UILabel labeltext5_3 = null;
	public UILabel labeltext5_4 = null;
	public UILabel labeltext5_5 = null;
	public UILabel labeltext5_6 = null;
	/// <summary>
	/// Three 14-entry arrays, filled in Start, that are indexed by outfit: 0 to 6 use the "Outfit
	/// M" keys and 7 to 13 the "Outfit F" keys. outfit and outfitused hold each outfit's saved
	/// time. outfitmin holds that time only for unlocked outfits and 1000000 for locked ones, so
	/// locked outfits never win the minimum search.
	/// </summary>
	public int[] outfit = null;
	public int[] outfitmin = null;
	public int[] outfitused = null;
	public UILabel label6_1 = null;
	public UILabel label6_2 = null;
	public UILabel label6_3 = null;
	public UILabel label6_4 = null;
	public UILabel label6_5 = null;
	public UILabel label6_6 = null;
	public UILabel labeltext6_1 = null;
	public UILabel labeltext6_2 = null;
	public UILabel labeltext6_3 = null;
	public UILabel labeltext6_4 = null;
	public UILabel labeltext6_5 = null;
	public UILabel labeltext6_6 = null;

	//page1
	public GameObject Content_Current = null;

	/// <summary>
	/// Two panels that trade roles on every page change, so that one can slide out while the other
	/// slides in with the new page's text.
	/// </summary>
	public GameObject Content_Right = null;

	/// <summary>
	/// Six row labels per panel side. The left arrays show captions and the right arrays show
	/// values.
	/// </summary>
	public UILabel[] DescriptionCurrent_left = new UILabel[6] ;
	public UILabel[] DescriptionCurrent_right = new UILabel[6] ;
	public UILabel[] DescriptionRight_left = new UILabel[6] ;
	public UILabel[] DescriptionRight_right = new UILabel[6] ;
	/// <summary>
	/// Flat tables of 36 entries, where row r of page p sits at p * 6 + r. The left table holds
	/// captions and the right table holds formatted values.
	/// </summary>
	string[] DescriptionStr_left = new string[36] ;
	string[] DescriptionStr_right = new string[36] ;

	//page2
	public GameObject[] page = null;

	//touch
	private Vector2 first;
	/// <summary>
	/// Drag positions recorded by OnGUI. first is set on mouse down, and second is updated on drag
	/// and on release.
	/// </summary>
	private Vector2 second;
	/// <summary>
	/// Drag direction seen during the current drag: 1 when the pointer moved right of first, -1
	/// when it moved left, 0 otherwise.
	/// </summary>
	private int direction = 0;
	/// <summary>
	/// Horizontal distance of the finished drag. Only a distance whose absolute value exceeds
	/// distanceOffset counts as a swipe.
	/// </summary>
	private float offset = 0;
	/// <summary>
	/// Minimum drag distance in GUI pixels for a swipe. Start sets it to 80.
	/// </summary>
	private int distanceOffset = 0;
	/// <summary>
	/// Pending page change: 0 means idle, and 1 or -1 is set by OnGUI or setValid. Update consumes
	/// it once and resets it to 0.
	/// </summary>
	private int valid = 0;
	public int index_selected = 0;//between 0 and 5 , this is the index of local page
	/// <summary>
	/// Not assigned in the code shown here. The page count itself is fixed at six throughout.
	/// </summary>
	public int totalCount = 0;//the total count of local page

	/// <summary>
	/// Page-indicator circles, one per page, each carrying a UISprite whose name and scale show the
	/// selected page and whether it has data.
	/// </summary>
	public GameObject[] objects = null ; //0 : the index 0,，1~5 : index 1~5

	/// <summary>
	/// Most recent scale tween, kept so that its finish callback can be set.
	/// </summary>
	private TweenScale ts;

	/// <summary>
	/// Duration in seconds shared by every alpha and scale tween on this screen. The vectors below
	/// are the local scales for a small gray circle, a small yellow circle and the selected large
	/// circle.
	/// </summary>
	private float duration_circlePoint = 0.650000f ;
	private Vector3 vector_Small_gray = new Vector3( 21 , 19 , 1 );
	private Vector3 vector_Small_yellow = new Vector3( 22 , 24 , 1 );
	private Vector3 vector_Big = new Vector3( 38 , 37 , 0 );

	/// <summary>
	/// Tab title objects, one per page, each with a UILabel. Update fades out the old one and
	/// updateNameAlpha fades in the new one.
	/// </summary>
	public GameObject[] labelName = new GameObject[6] ;
	/// <summary>
	/// Page shown before the latest swipe. Update and the tween callbacks read it to restore the
	/// old circle and fill the outgoing panel.
	/// </summary>
	public int lastIndex = 0 ;

	public GameObject GameCenterObj = null;

	//language
	public string langue = "en";

	//outfit count
	[NonSerialized]
	public static int outfitUsed;

	/// <summary>
	/// One flag per page: true when at least one of that page's six statistics is non-zero or names
	/// an item. It picks the yellow or gray circle sprite.
	/// </summary>
	public bool[] circleFlag ;

	/// <summary>
	/// Stays true while the help popup still has to be dismissed. OnGUI ignores swipes until it
	/// becomes false.
	/// </summary>
	public bool pupupValid = true ;

	/// <summary>
	/// False while a page transition is animating. updateIsValid sets it back to true at the end of
	/// the tween chain, so a new swipe cannot start mid-animation.
	/// </summary>
	public bool isValid = true ;

	//arrow left right
	public GameObject arrowLeft = null ;
	public GameObject arrowRight = null ;
	/// <summary>
	/// Arrow animation helpers: setAction(true) starts an arrow's animation and pauseAnimation
	/// stops it.
	/// </summary>
	public ArrowRightAnim arrowRightAnim = null ;
	public ArrowLeftAnim arrowLeftAnim = null ;

	//labelPageNum
	public GameObject labelPageNum = null ;

	/// <summary>
	/// Help popup. Its active state decides when Update releases the swipe lock held by pupupValid.
	/// </summary>
	public GameObject Pop_Help1 = null ;

	/// <summary>
	/// Runs once to fill every label, caption table and indicator. The steps are ordered: the
	/// database must load before any GetMessage call, and the outfit arrays and GetOfOutfitUsed
	/// must run before the fifth page reads them.
	/// </summary>
	public virtual void Start()
	{
		// Compared against circleFlag[0] below, so the first circle turns yellow exactly when the
		// first page has data.
		bool blnStatistic1stCall = true;
		// If either help key is unset or zero, the popup is hidden and swiping is unlocked at
		// once. Otherwise the popup stays as the scene set it, and Update unlocks swiping after a
		// mouse-up while the popup is inactive.
		if (PlayerPrefs.GetInt("Help Popups Displayed") == 0 || PlayerPrefs.GetInt("Help Statistics Displayed") == 0) {
			Pop_Help1.gameObject.SetActive(false);
			pupupValid = false;
		}

		direction = 0 ;
		offset = 0 ;
		// Swipe threshold and the starting state: idle, with the first page selected.
		distanceOffset = 80 ;
		valid = 0 ;
		index_selected = 0 ;

		this.lDB.LoadDB();
		// Tab titles use six consecutive message ids, 82 to 87, in page order.
		int j = 82 ;
		//Tab Title Labels
		for (int i = 0; i < 6; i++) {
			UILabel tabLabel =	(UILabel)labelName[i].GetComponent("UILabel") ;
			tabLabel.text = lDB.db.GetMessage(j++);
		}

		//FIRST PAGE LABELS VALUE
		daynum = PlayerPrefs.GetInt ("High Score Jail");
		Debug.LogError (daynum);
		// These arrays are created here, so GetOutfitMostUsed, GetOutfitLessUsed and
		// GetOfOutfitUsed must not run before Start.
		outfit = new int[14];
		outfitmin = new int[14];
		outfitused = new int[14];
		circleFlag = new bool[6];
		labelReturn.text =  lDB.db.GetMessage(13);
		labelMon_Butin.text =  lDB.db.GetMessage(63);
		labelStats.text = lDB.db.GetMessage(31);
		labelLeaderBoard.text =  lDB.db.GetMessage(22);
		labelN1.text = lDB.db.GetMessage(18);
		labelN2.text = lDB.db.GetMessage(18);

		// The object in GameCenterObj is always deactivated when this screen starts.
		GameCenterObj.gameObject.SetActive(false);

		//Get Description String right
		DescriptionStr_right[0] = labeltext1_1.text = GetJailTime(daynum, "year") + " " + lDB.db.GetMessage(124) + ", " + GetJailTime(daynum, "month") + " " + lDB.db.GetMessage(125) + ", " + GetJailTime(daynum, "day") + " " + lDB.db.GetMessage(126) ;
		// Each value is stored in the flat table at page * 6 + row and also written straight into
		// its page label. Counts are passed through TextFormattingTools.SpacingNumbers before a
		// localized unit is appended.
		DescriptionStr_right[1] = labeltext1_2.text = ( TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("High Score Distance") )) + " " +  lDB.db.GetMessage(127);
		DescriptionStr_right[2] = labeltext1_3.text = ( TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("High Score Diams") )) + " " +  lDB.db.GetMessage(128);
		DescriptionStr_right[3] = labeltext1_4.text = ( TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("High Score Paint") )) + " " +  lDB.db.GetMessage(129);
		DescriptionStr_right[4] = labeltext1_5.text = ( TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("High Score Bonus Gathered") )) + "";
		DescriptionStr_right[5] = labeltext1_6.text = ( TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("High Score Bonus Used") )) + "";
		// The page is flagged as empty only when all six of its saved values are zero.
		if(daynum == 0 && PlayerPrefs.GetInt ("High Score Distance") == 0 && PlayerPrefs.GetInt ("High Score Diams") == 0 && PlayerPrefs.GetInt ("High Score Paint") == 0 && PlayerPrefs.GetInt ("High Score Bonus Gathered") == 0 && PlayerPrefs.GetInt ("High Score Bonus Used") == 0){
			circleFlag[0] = false;
		} else {
			circleFlag[0] = true;
		}
		//end

		//SECOND PAGE LABELS VALUE
		totalscore = PlayerPrefs.GetInt ("Total Score Jail");
		// Uses the same year, month and day split as the first page, applied to the total instead
		// of the best run.
		DescriptionStr_right[6] = labeltext2_1.text =  GetTotalAns(totalscore, "year") + " " +  lDB.db.GetMessage(124) + ", " + GetTotalAns(totalscore, "month") + " " +  lDB.db.GetMessage(125) + ", " + GetTotalAns(totalscore, "day") + " " +  lDB.db.GetMessage(126) ;
		DescriptionStr_right[7] = labeltext2_2.text =  TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Total Score Distance")) + " " +  lDB.db.GetMessage(127);
		DescriptionStr_right[8] = labeltext2_3.text =  TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Total Score Diams")) + " " +  lDB.db.GetMessage(128);
		DescriptionStr_right[9] = labeltext2_4.text =  TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Total Score Paint")) + " " +  lDB.db.GetMessage(129);
		DescriptionStr_right[10] = labeltext2_5.text =  TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Total Score Bonus Gathered")) + " " +  lDB.db.GetMessage(130);
		DescriptionStr_right[11] = labeltext2_6.text = TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Total Score Bonus Used")) + " " +  lDB.db.GetMessage(130);
		if(totalscore == 0 && PlayerPrefs.GetInt ("Total Score Distance") == 0 && PlayerPrefs.GetInt ("Total Score Diams") == 0 && PlayerPrefs.GetInt ("Total Score Paint") == 0 && PlayerPrefs.GetInt ("Total Score Bonus Gathered") == 0 && PlayerPrefs.GetInt ("Total Score Bonus Used") == 0) {
			circleFlag[1] = false;
		} else {
			circleFlag[1] = true;
		}
		//end

		//THIRD PAGE LABELS VALUE
		total_time = GetHimTotalTime() ;
		// The third page shows the two times as "hours, minutes". For example, 3725 seconds gives
		// 1 hour and 2 minutes.
		total_time_F = GetHerTotalTime();
		DescriptionStr_right[12] = labeltext3_1.text = GetHour(total_time) + " " +  lDB.db.GetMessage(132) + ", " + GetMinute(total_time) + " " +  lDB.db.GetMessage(133);
		DescriptionStr_right[13] = labeltext3_2.text = GetHour(total_time_F) + " " +  lDB.db.GetMessage(132) + ", " + GetMinute(total_time_F) + " " +  lDB.db.GetMessage(133);
		DescriptionStr_right[14] = labeltext3_3.text = TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Diamonds Spent")) + " " +  lDB.db.GetMessage(128);
		DescriptionStr_right[15] = labeltext3_4.text = TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Collections Sold")) + " " +  lDB.db.GetMessage(103);
		DescriptionStr_right[16] = labeltext3_5.text = TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Diamonds Earned Selling Collections")) + " " + lDB.db.GetMessage(128);
		DescriptionStr_right[17] = labeltext3_6.text = TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Number Of Mission Completed")) + " " +  lDB.db.GetMessage(105);
		if(total_time == 0 && total_time_F == 0 && PlayerPrefs.GetInt ("Diamonds Spent") == 0 && PlayerPrefs.GetInt ("Collections Sold") == 0 && PlayerPrefs.GetInt ("Diamonds Earned Selling Collections") == 0 && PlayerPrefs.GetInt ("Number Of Mission Completed") == 0){
			circleFlag[2] = false;
		} else {
			circleFlag[2] = true;
		}
		//end

		//FOURTH PAGE LABELS VALUE
		label4_1.text = lDB.db.GetMessage(107) ;
		// Row captions for the fourth page are set directly here. Message 510 also replaces
		// caption 23 in the left table further down, so both places show the same text.
		label4_2.text = lDB.db.GetMessage(108) ;
		label4_3.text = lDB.db.GetMessage(109) ;
		label4_4.text = lDB.db.GetMessage(110) ;
		label4_5.text = lDB.db.GetMessage(111) ;
		label4_6.text = lDB.db.GetMessage(510) ;
		// GetMostBonusUsed and GetMostGadgetUsed return "-" when nothing was used. The emptiness
		// test below relies on that marker.
		DescriptionStr_right[18] = labeltext4_1.text = TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Total Bonus Unlocked")) + " " + lDB.db.GetMessage(130);
		DescriptionStr_right[19] = labeltext4_2.text = GetMostBonusUsed();
		DescriptionStr_right[20] = labeltext4_3.text = TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Total Gadget Bought")) + " " +  lDB.db.GetMessage(131) ;
		DescriptionStr_right[21] = labeltext4_4.text = GetMostGadgetUsed();
		DescriptionStr_right[22] = labeltext4_5.text = TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Total Bonus Cost")) + " " +  lDB.db.GetMessage(128);
		DescriptionStr_right[23] = labeltext4_6.text = TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Total Gadget Cost")) + " " +  lDB.db.GetMessage(128);
		 // A page counts as empty only when every count is zero and neither favourite item exists.
		 if(PlayerPrefs.GetInt ("Total Bonus Unlocked") == 0 && GetMostBonusUsed() == "-" && PlayerPrefs.GetInt ("Total Gadget Bought") == 0 && GetMostGadgetUsed() == "-" && PlayerPrefs.GetInt ("Total Bonus Cost") == 0 && PlayerPrefs.GetInt ("Total Gadget Cost") == 0) {
			circleFlag[3] = false;
		} else {
			circleFlag[3] = true;
		}
		//end

		//FIFTH PAGE LABELS VALUE
		//setting
		outfit[0] = PlayerPrefs.GetInt ("Outfit M Robber Time") ;
		// Outfit index order, M outfits first and then F outfits, must match the message ids
		// mapped in GetSwitch.
		outfit[1] = PlayerPrefs.GetInt ("Outfit M Santaclaus Time") ;
		outfit[2] = PlayerPrefs.GetInt ("Outfit M Student Time") ;
		outfit[3] = PlayerPrefs.GetInt ("Outfit M Hitech Time") ;
		outfit[4] = PlayerPrefs.GetInt ("Outfit M Robin Time") ;
		outfit[5] = PlayerPrefs.GetInt ("Outfit M Gangster Time") ;
		outfit[6] = PlayerPrefs.GetInt ("Outfit M Fox Time") ;
		outfit[7] = PlayerPrefs.GetInt ("Outfit F Robber Time") ;
		outfit[8] = PlayerPrefs.GetInt ("Outfit F Secret Time") ;
		outfit[9] = PlayerPrefs.GetInt ("Outfit F Davis Time") ;
		outfit[10] = PlayerPrefs.GetInt ("Outfit F Jogger Time") ;
		outfit[11] = PlayerPrefs.GetInt ("Outfit F Gothic Time") ;
		outfit[12] = PlayerPrefs.GetInt ("Outfit F School Time") ;
		outfit[13] = PlayerPrefs.GetInt ("Outfit F Sexy Time") ;
		// A locked outfit gets 1000000 so that GetOutfitLessUsed only picks among unlocked
		// outfits.
		outfitmin[0] = PlayerPrefs.GetInt ("Outfit M Robber Unlocked") != 0 ? PlayerPrefs.GetInt ("Outfit M Robber Time") : 1000000 ;
		outfitmin[1] = PlayerPrefs.GetInt ("Outfit M Santaclaus Unlocked") != 0 ? PlayerPrefs.GetInt ("Outfit M Santaclaus Time") : 1000000 ;
		outfitmin[2] = PlayerPrefs.GetInt ("Outfit M Student Unlocked") != 0 ? PlayerPrefs.GetInt ("Outfit M Student Time") : 1000000 ;
		outfitmin[3] = PlayerPrefs.GetInt ("Outfit M Hitech Unlocked") != 0 ? PlayerPrefs.GetInt ("Outfit M Hitech Time") : 1000000 ;
		outfitmin[4] = PlayerPrefs.GetInt ("Outfit M Robin Unlocked") != 0 ? PlayerPrefs.GetInt ("Outfit M Robin Time") : 1000000 ;
		outfitmin[5] = PlayerPrefs.GetInt ("Outfit M Gangster Unlocked") != 0 ? PlayerPrefs.GetInt ("Outfit M Gangster Time") : 1000000 ;
		outfitmin[6] = PlayerPrefs.GetInt ("Outfit M Fox Unlocked") != 0 ? PlayerPrefs.GetInt ("Outfit M Fox Time") : 1000000 ;
		outfitmin[7] = PlayerPrefs.GetInt ("Outfit F Robber Unlocked") != 0 ? PlayerPrefs.GetInt ("Outfit F Robber Time") : 1000000 ;
		outfitmin[8] = PlayerPrefs.GetInt ("Outfit F Secret Unlocked") != 0 ? PlayerPrefs.GetInt ("Outfit F Secret Time") : 1000000 ;
		outfitmin[9] = PlayerPrefs.GetInt ("Outfit F Davis Unlocked") != 0 ? PlayerPrefs.GetInt ("Outfit F Davis Time") : 1000000 ;
		outfitmin[10] = PlayerPrefs.GetInt ("Outfit F Jogger Unlocked") != 0 ? PlayerPrefs.GetInt ("Outfit F Jogger Time") : 1000000 ;
		outfitmin[11] = PlayerPrefs.GetInt ("Outfit F Gothic Unlocked") != 0 ? PlayerPrefs.GetInt ("Outfit F Gothic Time") : 1000000 ;
		outfitmin[12] = PlayerPrefs.GetInt ("Outfit F School Unlocked") != 0 ? PlayerPrefs.GetInt ("Outfit F School Time") : 1000000 ;
		outfitmin[13] = PlayerPrefs.GetInt ("Outfit F Sexy Unlocked") != 0 ? PlayerPrefs.GetInt ("Outfit F Sexy Time") : 1000000 ;
		// Same times as outfit. This copy is only counted by GetOfOutfitUsed.
		outfitused[0] = PlayerPrefs.GetInt ("Outfit M Robber Time") ;
		outfitused[1] = PlayerPrefs.GetInt ("Outfit M Santaclaus Time") ;
		outfitused[2] = PlayerPrefs.GetInt ("Outfit M Student Time") ;
		outfitused[3] = PlayerPrefs.GetInt ("Outfit M Hitech Time") ;
		outfitused[4] = PlayerPrefs.GetInt ("Outfit M Robin Time") ;
		outfitused[5] = PlayerPrefs.GetInt ("Outfit M Gangster Time") ;
		outfitused[6] = PlayerPrefs.GetInt ("Outfit M Fox Time") ;
		outfitused[7] = PlayerPrefs.GetInt ("Outfit F Robber Time") ;
		outfitused[8] = PlayerPrefs.GetInt ("Outfit F Secret Time") ;
		outfitused[9] = PlayerPrefs.GetInt ("Outfit F Davis Time") ;
		outfitused[10] = PlayerPrefs.GetInt ("Outfit F Jogger Time") ;
		outfitused[11] = PlayerPrefs.GetInt ("Outfit F Gothic Time") ;
		outfitused[12] = PlayerPrefs.GetInt ("Outfit F School Time") ;
		outfitused[13] = PlayerPrefs.GetInt ("Outfit F Sexy Time") ;
		// Writes "Number Of Outfits Used" before the line below reads it back, so this call has to
		// stay ahead of that read.
		GetOfOutfitUsed() ;

		//Getting fond value

		DescriptionStr_right[24] = labeltext5_1.text = TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Total Outfits Unlocked")) + " " + lDB.db.GetMessage(143);
		// The most-used and least-used names both depend on the outfit arrays filled just above.
		DescriptionStr_right[25] = labeltext5_2.text = TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Outfits Unlocked For Him")) + " " + lDB.db.GetMessage(143);
		DescriptionStr_right[26] = labeltext5_3.text = TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Outfits Unlocked For Her")) + " " + lDB.db.GetMessage(143);
		DescriptionStr_right[27] = labeltext5_4.text = GetOutfitMostUsed();
		DescriptionStr_right[28] = labeltext5_5.text = GetOutfitLessUsed();
		DescriptionStr_right[29] = labeltext5_6.text = TextFormattingTools.SpacingNumbers(PlayerPrefs.GetInt ("Number Of Outfits Used")) + " " + lDB.db.GetMessage(143);
		// The "-" comparisons re-run both outfit searches, which return "-" when no outfit has a
		// positive time.
		if(PlayerPrefs.GetInt ("Total Outfits Unlocked") == 0 && PlayerPrefs.GetInt ("Outfits Unlocked For Him") == 0 && PlayerPrefs.GetInt ("Outfits Unlocked For Her") == 0 && GetOutfitMostUsed() == "-" && GetOutfitLessUsed() == "-" && PlayerPrefs.GetInt ("Number Of Outfits Used") == 0){
			circleFlag[4] = false;
		} else {
			circleFlag[4] = true;
		}
		//end

		//SIXTH PAGE LABELS VALUES
		DescriptionStr_right[30] = labeltext6_1.text = TextFormattingTools.SpacingNumbers( PlayerPrefs.GetInt ("Number Of Jumps") ) + " " + lDB.db.GetMessage(158);
		DescriptionStr_right[31] = labeltext6_2.text = TextFormattingTools.SpacingNumbers( PlayerPrefs.GetInt ("Times Caught By Guards") ) + " " + lDB.db.GetMessage(159);
		DescriptionStr_right[32] = labeltext6_3.text = TextFormattingTools.SpacingNumbers( PlayerPrefs.GetInt ("Times Bitten By Dogs") ) + " " + lDB.db.GetMessage(159);
		DescriptionStr_right[33] = labeltext6_4.text = TextFormattingTools.SpacingNumbers( PlayerPrefs.GetInt ("Number Of Broken Statues") ) + " " + lDB.db.GetMessage(161);
		DescriptionStr_right[34] = labeltext6_5.text = TextFormattingTools.SpacingNumbers( PlayerPrefs.GetInt ("Number Of Alarm Activated") ) + " " + lDB.db.GetMessage(160);
		DescriptionStr_right[35] = labeltext6_6.text = TextFormattingTools.SpacingNumbers( PlayerPrefs.GetInt ("Number Of PERFECT") ) + " " + lDB.db.GetMessage(162);
		// The last page is flagged empty when all six event counters are zero.
		if(PlayerPrefs.GetInt ("Number Of Jumps") == 0 && PlayerPrefs.GetInt ("Times Caught By Guards") == 0 && PlayerPrefs.GetInt ("Times Bitten By Dogs") == 0 && PlayerPrefs.GetInt ("Number Of Broken Statues") == 0 && PlayerPrefs.GetInt ("Number Of Alarm Activated") == 0 && PlayerPrefs.GetInt ("Number Of PERFECT") == 0){
			circleFlag[5] = false;
		} else {
			circleFlag[5] = true;
		}
		//END

		//GET DESCRIPTION STRING LEFT
		for (int i = 0; i <= 35; i++) {
			// Captions are message id i + 88, except rows 18 to 22, which use i + 89, and row 23,
			// which is then set to 510. For example, i = 17 gives 105, i = 18 gives 107, and i =
			// 24 gives 112.
			if(i >= 18 && i <= 22) {
				DescriptionStr_left[i] = lDB.db.GetMessage(i + 89);
			} else {
				DescriptionStr_left[i] = lDB.db.GetMessage(i + 88);
			}
		}
		// Replaces the id 111 written for row 23 by the loop, so the caption matches label4_6.
		DescriptionStr_left[23] = lDB.db.GetMessage(510);

		// At startup the current panel shows page 0 and the right panel is preloaded with page 1.
		// Indexes stay inside the 36-entry tables because cnt is at most 1 here.
		int cnt = index_selected + 1;
		for (int i = 0; i < 6; i++) {
			DescriptionCurrent_left[i].text = DescriptionStr_left[index_selected * 6 + i] ;
			DescriptionCurrent_right[i].text = DescriptionStr_right[index_selected * 6 + i] ;
			DescriptionRight_left[i].text = DescriptionStr_left[cnt * 6 + i] ;
			DescriptionRight_right[i].text = DescriptionStr_right[cnt * 6 + i] ;
		}

		//circle and its label name
		UISprite sprite = ((UISprite)objects[0].GetComponent("UISprite"));
		if (circleFlag[0] == blnStatistic1stCall) {
			sprite.spriteName = "Circle_Large_Yellow";
		} else {
			sprite.spriteName = "Circle_Large_Gray";
		}
		sprite.transform.localScale = new Vector3 ( 38 , 37 , 1 );

		// Circles 1 to 5 start small, yellow with their yellow scale when the page has data and
		// gray with their gray scale otherwise.
		for (int k = 1; k < 6; k++) {
			sprite  = ((UISprite)objects[k].GetComponent("UISprite")) ;
			if(circleFlag[k] == true){
				sprite.spriteName = "Circle_Small_Yellow" ;
				sprite.transform.localScale = vector_Small_yellow ;
			} else {
				sprite.spriteName = "Circle_Small_Gray" ;
				sprite.transform.localScale = vector_Small_gray ;
			}
		}

		//last index
		lastIndex = index_selected;

		//arrow left and right
		arrowRightAnim.setAction(true);
		// On the first page only the right arrow animates, and the page-number label starts at
		// "1".
		arrowLeftAnim.pauseAnimation();

		//page num
		((UILabel) labelPageNum.GetComponent(typeof(UILabel))).text = "1";

	}


	/// <summary>
	/// Each frame this releases the popup lock when appropriate. If a swipe is pending, it runs the
	/// page transition once and then clears valid.
	/// </summary>
	public virtual void Update(){
		// Swiping is unlocked on the first mouse-up after the help popup has become inactive.
		if(Input.GetMouseButtonUp(0) && !Pop_Help1.gameObject.activeSelf && pupupValid == true){
			pupupValid = false ;
		}

		// Shared work for both swipe directions. This block runs only on the single frame before
		// valid is reset below.
		if (valid != 0) {

			// The old tab title fades to alpha 0, and its finish callback updateNameAlpha fades
			// the new page's title in.
			TweenAlpha ta = TweenAlpha.Begin(labelName[lastIndex], duration_circlePoint , 0);
			ta.eventReceiver = gameObject;
			ta.callWhenFinished = "updateNameAlpha";

			//arrow
			if(index_selected == 0){
				// On page 0 the left arrow is hidden by alpha. On page 5 the right arrow is
				// deactivated. Leaving page 5 reactivates the right arrow and restarts its
				// animation.
				showArrowLeft(false);
				arrowLeftAnim.pauseAnimation();
			}
			if(index_selected == 5){
				showArrowRight(false);
				arrowRightAnim.pauseAnimation();
			} else {
				if(lastIndex == 5){
					showArrowRight(true);
					arrowRightAnim.setAction(true);
				}
			}
			// The page-number label fades out first. Its callback then moves it under the new
			// circle and fades it back in.
			movePageNum();
			// Only the arrows that exist on the new page are moved next to the selected circle and
			// restarted.
			switch (index_selected) {
				case 0 :
					moveArrowRight();
					break;
				case 5 :
					moveArrowLeft();
					break;
				default :
					moveArrowRight();
					moveArrowLeft();
					break;
			}
		}

		//need to left
		if (valid == 1 && index_selected >= 0) {
			// valid == 1 comes from a rightward drag, which lowered index_selected by one. isValid
			// is cleared so that OnGUI ignores swipes until updateIsValid runs.
			isValid = false ;
			// The two panels alternate, with odd pages loaded into Content_Current and even pages
			// into Content_Right. The outgoing panel is refilled with the last page so that it
			// still shows the old text while it slides away.
			if(index_selected % 2 == 1){//current statis should change
				//description string change
				for (int i = 0; i < 6; i++) {
					DescriptionCurrent_left[i].text = DescriptionStr_left[index_selected * 6 + i] ;
					DescriptionCurrent_right[i].text = DescriptionStr_right[index_selected * 6 + i] ;
					DescriptionRight_left[i].text = DescriptionStr_left[lastIndex * 6 + i] ;
					DescriptionRight_right[i].text = DescriptionStr_right[lastIndex * 6 + i] ;
				}
				// Both panels animate together, one sliding in to the middle and the other sliding
				// out, in the direction that matches the swipe.
				Content_Right.animation.Play("ContentMtoR");
				Content_Current.animation.Play("ContentLtoM");
			} else {//right statis should change
				//description string change
				for (int i = 0; i < 6; i++) {
					DescriptionRight_left[i].text = DescriptionStr_left[index_selected * 6 + i] ;
					DescriptionRight_right[i].text = DescriptionStr_right[index_selected * 6 + i] ;
					DescriptionCurrent_left[i].text = DescriptionStr_left[lastIndex * 6 + i] ;
					DescriptionCurrent_right[i].text = DescriptionStr_right[lastIndex * 6 + i] ;
				}
				// Same exchange with the roles swapped, because the new even page lives on
				// Content_Right.
				Content_Right.animation.Play("ContentLtoM");
				Content_Current.animation.Play("ContentMtoR");
			}
			// Resetting valid here makes sure the transition starts only once per swipe.
			valid = 0;

			// The old circle shrinks to the small gray scale first. turnLeftZoomOut then swaps the
			// sprites and grows the new circle.
			ts = TweenScale.Begin(objects[lastIndex] , duration_circlePoint , vector_Small_gray ) ;
			ts.eventReceiver = gameObject;
			ts.callWhenFinished = "turnLeftZoomOut";
		} else if(valid == -1 && index_selected <= 5){//turn right to left
			isValid = false ;
			if(index_selected % 2 == 1){//current statis should change
				//description string change
				for (int i = 0; i < 6; i++) {
					DescriptionCurrent_left[i].text = DescriptionStr_left[index_selected * 6 + i] ;
					DescriptionCurrent_right[i].text = DescriptionStr_right[index_selected * 6 + i] ;
					DescriptionRight_left[i].text = DescriptionStr_left[lastIndex * 6 + i] ;
					DescriptionRight_right[i].text = DescriptionStr_right[lastIndex * 6 + i] ;
				}
				// The new page enters from the right and the old one leaves to the left.
				Content_Current.animation.Play("ContentRtoM");
				Content_Right.animation.Play("ContentMtoL");
			} else {//right statis should change
				//description string change
				for (int i = 0; i < 6; i++) {
					DescriptionRight_left[i].text = DescriptionStr_left[index_selected * 6 + i] ;
					DescriptionRight_right[i].text = DescriptionStr_right[index_selected * 6 + i] ;
					DescriptionCurrent_left[i].text = DescriptionStr_left[lastIndex * 6 + i] ;
					DescriptionCurrent_right[i].text = DescriptionStr_right[lastIndex * 6 + i] ;
				}
				Content_Current.animation.Play("ContentMtoL");
				Content_Right.animation.Play("ContentRtoM");
			}
			// Consumed once, exactly as in the other branch.
			valid = 0;

			// Same shrink step. Its callback turnRightZoomIn has the same body as turnLeftZoomOut.
			ts = TweenScale.Begin(objects[lastIndex] , duration_circlePoint , vector_Small_gray ) ;
			ts.eventReceiver = gameObject;
			ts.callWhenFinished = "turnRightZoomIn";
		}
	}	

	//calc Records

	public virtual int GetJailTime(float jailtime, string str)//this function is about grand total number in jail
	{
		// Splits a day count using 365.25 days per year, 12 months per year and 30.4375 days per
		// month. For example, 400 days gives 1.0951 years, so year 1; then 0.0951 * 12 = 1.14, so
		// month 1; then 0.14 * 30.4375 = 4.31, so day 4.
		int year = Mathf.FloorToInt(jailtime / 365.25f);//how many years
		
		// Keeps only the fractional year, which is then scaled into months and days.
		jailtime = jailtime / 365.25f - year;
		
		int month = Mathf.FloorToInt( jailtime * 12 );
		jailtime = jailtime * 12 - month;
		
		int day = Mathf.FloorToInt( jailtime * 30.4375f );
		jailtime = jailtime * 30.4375f - day;
		
		// Only "year", "month" and "day" are accepted. Any other string is logged and yields -1.
		if(str == "year")
			return year;
		else if(str == "month")
			return month;
		else if(str == "day")
			return day;
		else{
			Debug.LogError("Error : StartLocalization, GetJailTime >> str parameter is wrong (should be year month or day");
			return -1;
		}
	}
	
	/// <summary>
	/// Same split and the same example results as GetJailTime. It is used for the total value on
	/// the second page.
	/// </summary>
	public virtual int GetTotalAns(float jailtime, string str)
	{
		int year = Mathf.FloorToInt(jailtime / 365.25f);//how many years
		
		jailtime = jailtime / 365.25f - year;
		
		int month = Mathf.FloorToInt( jailtime * 12 );
		jailtime = jailtime * 12 - month;
		
		int day = Mathf.FloorToInt( jailtime * 30.4375f );
		jailtime = jailtime * 30.4375f - day;
		
		if(str == "year")
			return year;
		else if(str == "month")
			return month;
		else if(str == "day")
			return day;
		else {
			Debug.LogError("Error in StartLocalization (GetTotalAns function) : str is wrong (should be year month or day)");
			return -1;
		}
	}
	
	public virtual int GetTotalMois()
	{
		// Always returns 0. This value is not derived from any saved data.
		return 0;
	}
	
	public virtual int GetTotaldays()
	{
		return 0;
	}


	/// <summary>
	/// Returns the saved seconds under "Time With Him", or 0 when the key is missing, since
	/// PlayerPrefs.GetInt defaults to 0.
	/// </summary>
	public virtual int GetHimTotalTime()
	{
		return PlayerPrefs.GetInt ("Time With Him");
	}

	public virtual int GetHerTotalTime()
	{
		return PlayerPrefs.GetInt ("Time With Her");
	}
	
	/// <summary>
	/// Whole hours in a count of seconds, using integer division.
	/// </summary>
	public virtual int GetHour(int second)
	{
		return second / 3600;
	}
	
	/// <summary>
	/// Minutes left after removing whole hours. For example, 3725 % 3600 = 125, and 125 / 60 gives
	/// 2.
	/// </summary>
	public virtual int GetMinute(int second)
	{
		return (second % (3600)) / 60;
	}

	/// <summary>
	/// Returns the localized name of the bonus with the highest saved use count, or "-" when every
	/// count is zero or less.
	/// </summary>
	public virtual string GetMostBonusUsed(){
		//active all bonus total numbers

		int[] boArr = new int[]{ PlayerPrefs.GetInt ("Bonus Oil Used") , PlayerPrefs.GetInt ("Bonus Vaccum Used") , PlayerPrefs.GetInt ("Bonus Elec Used") , PlayerPrefs.GetInt ("Bonus Energy Used") , PlayerPrefs.GetInt ("Bonus Score Used") };

		// The search starts from 0, so only positive counts can win. max stays -1 when none is
		// positive.
		int max = -1 ;
		int maxv = 0 ;
		for(int i = 0 ; i < 5 ; i ++){
			// A strict comparison means a tie goes to the earlier bonus in the array. For example,
			// counts {3, 5, 5, 0, 1} pick index 1.
			if(boArr[i] > maxv){
				maxv = boArr[i] ;
				max = i ;
			}
		}

		string str = null ;
		// Maps the array positions 0 to 4 to their message ids. Position 3 uses id 522 rather than
		// following the run 139 to 142.
		switch (max) {
			case -1 :
				str = "-" ;
				break;
			case 0 :
				str = LocCtrl.i.db.GetMessage(139) ;
				break;
			case 1 :
				str = LocCtrl.i.db.GetMessage(140);
				break;
			case 2 :
				str = LocCtrl.i.db.GetMessage(141);
				break;
			case 3 :
				str = LocCtrl.i.db.GetMessage(522);
				break;
			case 4 :
				str = LocCtrl.i.db.GetMessage(142);
				break;
			default :
				Debug.LogError("StatLocalization / GetMostbonusUsed : switch went through the default value, it should be a problem");
				str = "" ;
				break;
		}

		return str ;
	}

	/// <summary>
	/// Works the same way as GetMostBonusUsed over four gadgets. Ties go to the earliest gadget,
	/// and "-" is returned when none was used.
	/// </summary>
	public virtual string GetMostGadgetUsed(){
		int[] boArr = new int[]{ PlayerPrefs.GetInt ("Gadget Smoke Used") , PlayerPrefs.GetInt ("Gadget Small Boost Used") , PlayerPrefs.GetInt ("Gadget Super Boost Used") , PlayerPrefs.GetInt ("Gadget Giga Boost Used") };
		
		int max = -1 ;
		int maxv = 0 ;
		// For the boost gadgets, the name is built from a qualifier message, a space and the
		// shared message 368.
		for(int i = 0 ; i < 4 ; i ++){
			if(boArr[i] > maxv){
				maxv = boArr[i] ;
				max = i ;
			}
		}

		string str = null ;
		switch (max) {
			case -1 :
				str = "-" ;
				break;
			case 0 :
				str = LocCtrl.i.db.GetMessage(367);
				break;
			case 1 :
				str = LocCtrl.i.db.GetMessage(369) + " " + LocCtrl.i.db.GetMessage(368);
				break;
			case 2 :
				str = LocCtrl.i.db.GetMessage(370) + " " + LocCtrl.i.db.GetMessage(368);
				break;
			case 3 :
				str = LocCtrl.i.db.GetMessage(371) + " " + LocCtrl.i.db.GetMessage(368);
				break;
			default :
				Debug.LogError("StatLocalization / GetMostGadgetUsed : switch went through the default value, it should be a problem");
				str = "" ;
				break;
		}
		
		return str ;
	}
	
	/// <summary>
	/// Returns the name of the outfit with the largest positive time in outfit. It needs outfit
	/// filled by Start, and it returns "-" through GetSwitch(-1) when no time is positive.
	/// </summary>
	public virtual string GetOutfitMostUsed(){
		int index = -1 ;
		int value = 0 ;
		// A strict comparison means ties go to the lower index, so M outfits win over F outfits.
		for(int i = 0 ; i < 14 ; i ++){
			if(outfit[i] > value){
				value = outfit[i] ;
				index = i ;
			}
		}
		return GetSwitch(index);
	}

	/// <summary>
	/// Picks the unlocked outfit with the smallest saved time from outfitmin. An unlocked outfit
	/// with 0 time counts as least used.
	/// </summary>
	public virtual string GetOutfitLessUsed(){
		int index = -1 ;
		// Starting at 1000000 means locked outfits, which are stored as exactly that value, can
		// never be chosen. index stays -1 when every outfit is locked.
		int value = 1000000 ;
		// tmax records the largest entry. It stays 0 only when every outfit is unlocked and has
		// zero time, and in that case no name is given.
		int tmax = 0 ;
		for(int i = 0 ; i < 14 ; i ++){
			if(outfitmin[i] < value){
				value = outfitmin[i] ;
				index = i ;
			}
			if(outfitmin[i] > tmax){
				tmax = outfitmin[i] ;
			}
		}
		// For example, if outfits 0 and 3 are unlocked with times 50 and 20, index becomes 3 and
		// tmax becomes 1000000, so the result is the name for index 3.
		if(tmax == 0){
			index = -1 ;
		}
		// When no outfit has any positive time, "-" is returned, so both rows show "-" together.
		if(GetOutfitMostUsed() == "-"){
			return "-" ;
		} else {
			return GetSwitch(index);
		}
	}

	/// <summary>
	/// Counts the outfits with a positive time, stores the count in the static outfitUsed, and
	/// saves it under "Number Of Outfits Used". Start reads that key back right after this call.
	/// </summary>
	public virtual void GetOfOutfitUsed(){
		// Reset first, because the count is static and shared by every instance.
		outfitUsed = 0;
		for(int i = 0 ; i < 14 ; i ++){
			if(outfitused[i] > 0){
				outfitUsed ++;
			}
		}
		// This only sets the key. Nothing here calls PlayerPrefs.Save.
		PlayerPrefs.SetInt ("Number Of Outfits Used", outfitUsed);
	}

	/// <summary>
	/// Maps an outfit index from 0 to 13 to message ids 295 to 308 in the same order. An index of
	/// -1, or any other value, gives "-", and other values are also logged.
	/// </summary>
	public virtual string GetSwitch(int index){
		string str = null ;
		switch (index) { 
			case -1 :
				str = "-" ;
				break;
			case 0 :
				str = LocCtrl.i.db.GetMessage(295) ;
				break;
			case 1 :
				str = LocCtrl.i.db.GetMessage(296) ;
				break;
			case 2 :
				str = LocCtrl.i.db.GetMessage(297) ;
				break;
			case 3 :
				str = LocCtrl.i.db.GetMessage(298) ;
				break;
			case 4 :
				str = LocCtrl.i.db.GetMessage(299) ;
				break;
			case 5 :
				str = LocCtrl.i.db.GetMessage(300) ;
				break;
			case 6 :
				str = LocCtrl.i.db.GetMessage(301) ;
				break;
			case 7 :
				str = LocCtrl.i.db.GetMessage(302) ;
				break;
			case 8 :
				str = LocCtrl.i.db.GetMessage(303) ;
				break;
			case 9 :
				str = LocCtrl.i.db.GetMessage(304) ;
				break;
			case 10 :
				str = LocCtrl.i.db.GetMessage(305) ;
				break;
			case 11 :
				str = LocCtrl.i.db.GetMessage(306) ;
				break;
			case 12 :
				str = LocCtrl.i.db.GetMessage(307) ;
				break;
			case 13 :
				str = LocCtrl.i.db.GetMessage(308) ;
				break;
			default :
				Debug.LogError("StatLocalization / GetSwitch >> switch went in the default value, should be a problem");
				str = "-";
				break;
		}
		return str;
	}

	/// <summary>
	/// Turns a mouse drag into a page change. It runs only when no transition is animating and the
	/// help popup lock has been released.
	/// </summary>
	public virtual void OnGUI()
	{
		if (isValid == true && pupupValid == false) {

			// The drag origin is recorded on press, and every later comparison uses it.
			if (Event.current.type == EventType.MouseDown) { 
				first = Event.current.mousePosition ; 
			} 
			
			if (Event.current.type == EventType.MouseDrag) { 
				second = Event.current.mousePosition ;
				// The direction follows the latest drag position relative to the origin. It keeps
				// its last non-zero value if the pointer comes back to the same x.
				if(second.x < first.x){
					direction = -1 ;
				}
				if(second.x > first.x){
					direction = 1 ;
				}
				
			}
			// The release decides the swipe. A drag from x = 300 to x = 150 gives offset -150,
			// which exceeds 80 with direction -1, so the page goes from 2 to 3 and valid becomes
			// -1.
			if (Event.current.type == EventType.MouseUp) { 
				second = Event.current.mousePosition ;
				offset = second.x - first.x ;
				
				// Both a recorded direction and a long enough horizontal distance are needed.
				// Short drags and plain clicks change nothing.
				if( direction != 0 ){
					if( Mathf.Abs( offset ) > distanceOffset ){
						// lastIndex is updated even when the page is already at an end and cannot
						// move. valid then stays 0, so Update does nothing.
						lastIndex = index_selected ;

						//left
						if(direction == 1){
							// Dragging right moves back one page, but never below page 0.
							if(index_selected > 0){
								index_selected -- ;	
								valid = direction;
							}
						}
						//right
						if(direction == -1){
							// Dragging left moves forward one page, but never past page 5.
							if(index_selected < 5){
								index_selected ++;
								valid = direction ;
							}
						}
					}
				}
				// The state is reset so that the next drag starts fresh.
				first = second ;
				direction = 0 ;
			}
		}
	}

	/// <summary>
	/// Tween callback after the old circle has shrunk. The old circle goes back to its small sprite
	/// and scale, and the new circle switches to its large sprite and tweens up to vector_Big.
	/// </summary>
	public virtual void turnRightZoomIn(){
		//last
		GameObject last = objects[lastIndex] ;
		// The old circle keeps its color: large gray becomes small gray, and any other sprite
		// becomes small yellow.
		UISprite sl = ((UISprite)last.GetComponent("UISprite"));
		if(sl.spriteName.Equals("Circle_Large_Gray")){
			sl.spriteName = "Circle_Small_Gray"; 
		} else {
			sl.spriteName = "Circle_Small_Yellow";	
		}
		// Applies the small scale that matches the new sprite. Large sprites are left for the
		// tween below.
		PointLocalScale(sl) ;
		//index
		GameObject index = objects[index_selected] ;
		// The new circle keeps its color as well: small gray becomes large gray, and any other
		// sprite becomes large yellow.
		UISprite si = ((UISprite)index.GetComponent("UISprite"));
		if(si.spriteName.Equals("Circle_Small_Gray")){
			si.spriteName = "Circle_Large_Gray";
		} else {
			si.spriteName = "Circle_Large_Yellow";
		}
		PointLocalScale(si) ;
		// When this grow tween finishes, updateIsValid re-enables swiping.
		ts = TweenScale.Begin(index, duration_circlePoint , vector_Big);
		ts.eventReceiver = gameObject;
		ts.callWhenFinished = "updateIsValid";
	}

	/// <summary>
	/// Tween callback for the forward direction. Its body is the same as turnRightZoomIn, and it
	/// ends the chain with updateIsValid too.
	/// </summary>
	public virtual void turnLeftZoomOut(){
		//last
		GameObject last = objects[lastIndex] ;
		UISprite sl = ((UISprite)last.GetComponent("UISprite"));
		if(sl.spriteName.Equals("Circle_Large_Gray")){
			sl.spriteName = "Circle_Small_Gray"; 
		} else {
			sl.spriteName = "Circle_Small_Yellow";	
		}
		PointLocalScale(sl) ;
		//index
		GameObject index = objects[index_selected] ;
		UISprite si = ((UISprite)index.GetComponent("UISprite"));
		if(si.spriteName.Equals("Circle_Small_Gray")){
			si.spriteName = "Circle_Large_Gray";
		} else {
			si.spriteName = "Circle_Large_Yellow";
		}
		PointLocalScale(si) ;
		ts = TweenScale.Begin(index, duration_circlePoint , vector_Big);
		ts.eventReceiver = gameObject;
		ts.callWhenFinished = "updateIsValid";
	}

	/// <summary>
	/// Sets the scale for the two small circle sprites only. Any other sprite name leaves the scale
	/// unchanged.
	/// </summary>
	public virtual void PointLocalScale(UISprite obj){
		if(obj.spriteName.Equals("Circle_Small_Gray")){
			obj.transform.localScale = vector_Small_gray ;
		}
		if(obj.spriteName.Equals("Circle_Small_Yellow")){
			obj.transform.localScale = vector_Small_yellow ;
		}
	}

	/// <summary>
	/// Callback of the title fade-out in Update, which fades the tab title of the newly selected
	/// page back to full alpha.
	/// </summary>
	public virtual void updateNameAlpha(){
		TweenAlpha.Begin(labelName[index_selected], duration_circlePoint , 1f);
	}

	/// <summary>
	/// Last step of the page-change tween chain. It allows OnGUI to accept swipes again.
	/// </summary>
	public virtual void updateIsValid(){
		isValid = true ;
	}

	/// <summary>
	/// Fades the page number out. The update happens in the finish callback so that the label never
	/// jumps while it is visible.
	/// </summary>
	public virtual void movePageNum(){
		TweenAlpha ta = TweenAlpha.Begin(labelPageNum, duration_circlePoint , 0f);
		ta.eventReceiver = gameObject;
		ta.callWhenFinished = "updateLabelPageNumAlpha";
	}
	
	public virtual void updateLabelPageNumAlpha(){
		GameObject ind = objects[index_selected] ;
		// Keeps the label's own y and z and only lines it up horizontally with the selected
		// circle. The shown number is index_selected + 1, so it runs from 1 to 6.
		labelPageNum.transform.position = new Vector3(ind.transform.position.x , labelPageNum.transform.position.y , labelPageNum.transform.position.z ); 
		((UILabel) labelPageNum.GetComponent(typeof(UILabel))).text = "" + (index_selected + 1);
		TweenAlpha.Begin(labelPageNum, duration_circlePoint , 1f);
	}

	/// <summary>
	/// Moves the right arrow next to the selected circle and restarts its animation.
	/// </summary>
	public virtual void moveArrowRight(){
		updateArrowRightAlpha();
	}

	public virtual void updateArrowRightAlpha(){
		arrowRightAnim.pauseAnimation();
		GameObject ind = objects[index_selected] ;
		// The arrow sits a fixed 0.139573 world units to the right of the selected circle, at the
		// same height, with z set to 0.
		arrowRight.transform.position = new Vector3( ind.transform.position.x + 0.139573f , ind.transform.position.y , 0 ); 
		callRightAnim();
	}

	public virtual void callRightAnim(){
		arrowRightAnim.setAction(true);
	}

	/// <summary>
	/// Mirror of moveArrowRight for the left arrow.
	/// </summary>
	public virtual void moveArrowLeft(){
		updateArrowLeftAlpha();
	}
	
	/// <summary>
	/// Pauses the animation first, then places the arrow 0.139573 world units to the left of the
	/// selected circle and restarts it.
	/// </summary>
	public virtual void updateArrowLeftAlpha(){
		arrowLeftAnim.pauseAnimation();
		GameObject ind = objects[index_selected] ;
		arrowLeft.transform.position = new Vector3( ind.transform.position.x - 0.139573f , ind.transform.position.y , 0 ); 
		callLeftAnim();
	}
	
	public virtual void callLeftAnim(){
		arrowLeftAnim.setAction(true);
	}

	/// <summary>
	/// The left arrow is hidden through its sprite alpha, so its object stays active.
	/// </summary>
	public virtual void showArrowLeft(bool show){
		UISprite sp = ((UISprite)arrowLeft.GetComponent("UISprite")) ;
		if(show){
			sp.alpha = 1f ;
		} else {
			sp.alpha = 0f ;
		}
	}

	/// <summary>
	/// The right arrow is hidden by deactivating its object, unlike the left arrow.
	/// </summary>
	public virtual void showArrowRight(bool show){
		if(show){
			arrowRight.gameObject.SetActive(true);
		} else {
			arrowRight.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Queues a page transition from outside this class. Update acts on it on the next frame, using
	/// whatever index_selected and lastIndex hold at that moment.
	/// </summary>
	public virtual void setValid(int direction){
		valid = direction;
	}

	/// <summary>
	/// Sets the page that the next transition treats as the one being left. It should match the
	/// page shown before index_selected was changed.
	/// </summary>
	public virtual void setLastIndex(int index){
		lastIndex = index;
	}

}
