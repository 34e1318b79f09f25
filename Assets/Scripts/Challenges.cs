/*
 * Drives a six-page swipeable list of challenges: pages 0–2 show mission rows and pages 3–5 show
 * success rows, six rows per page. Start fills every row's text from the localization database and
 * item values, and colours each page's indicator circle. OnGUI turns a horizontal swipe into a new
 * index_selected and sets valid to 1 (previous) or -1 (next). The next Update consumes valid: it
 * fills the incoming panel, plays the slide animations, and starts tweens whose finish callbacks
 * update the title, page number, circles and isValid. Swipes are ignored while isValid is false,
 * so a new swipe can only start once the circle zoom-in has finished.
 */
using UnityEngine;

[System.Serializable]
public class Challenges : MonoBehaviour
{
	public LocalizationDBLoader lDB;

	public UILabel challenges;
	public UILabel mon_Butin;
	public UILabel retour;
	public UILabel Rec_Missions;
	public UILabel Rec_Achievesl;
	public UILabel MissionsNum;
	public UILabel AchievesNum;
	public UILabel Label_GameCenter;

	public GameObject GameCenter;

	public string langue = "en";
	public GameObject[] title = new GameObject[6];

	/// <summary>
	/// Row texts for all 36 rows, six pages of six, with row p of page n at n*6+p; textL and textM
	/// hold localized strings and textR holds a reward value.
	/// </summary>
	string[] textL = new string[36];
	string[] textM = new string[36];
	string[] textR = new string[36];
	
	public GameObject Content_Current;
	public GameObject Content_Right;

	public UILabel[] CurrentTextL = new UILabel[6];
	public UILabel[] CurrentTextM = new UILabel[6];
	public UILabel[] CurrentTextR = new UILabel[6];
	public UISprite[] CurrentImg = new UISprite[6];

	public UILabel[] RightTextL = new UILabel[6];
	public UILabel[] RightTextM = new UILabel[6];
	public UILabel[] RightTextR = new UILabel[6];
	public UISprite[] RightImg = new UISprite[6];

	/// <summary>
	/// Icon per row, "Diamonds_Small" for the 18 mission rows and "Cup" for the 18 success rows.
	/// </summary>
	string[] sName = new string[36];

	private Vector2 first;
	private Vector2 second;
	/// <summary>
	/// Set to 1 while dragging right and -1 while dragging left; reset to 0 on each mouse release.
	/// </summary>
	int direction;
	float offset;
	/// <summary>
	/// Minimum horizontal travel in GUI pixels for a release to count as a swipe.
	/// </summary>
	int distanceOffset = 80;
	/// <summary>
	/// Pending page change: 0 none, 1 move to the previous page, -1 move to the next; consumed and
	/// reset by Update.
	/// </summary>
	int valid;

	public int index_selected;
	int lastIndex;
	public int totalCount = 5;

	public GameObject[] objects = new GameObject[6];

	TweenScale ts;
	float duration_circlePoint = 0.65f;
	/// <summary>
	/// Target scales for the indicator circle tweens: vector_Small for the page being left,
	/// vector_Big for the page being entered.
	/// </summary>
	Vector3 vector_Small = new Vector3(21, 19, 1);
	Vector3 vector_Big = new Vector3(38, 37, 1);

	/// <summary>
	/// False once swiping is allowed; while true, OnGUI ignores input so the help popup can be
	/// dismissed first.
	/// </summary>
	public bool pupupValid = true;
	public bool isValid = true;

	public GameObject arrowLeft;
	public GameObject arrowRight;
	public ArrowRightAnim arrowRightAnim;
	public ArrowLeftAnim arrowLeftAnim;
	public GameObject labelPageNum;

	public GameObject Pop_Help;

	public void Start ()
	{
		// Popup flow is skipped when either help pref is still 0, which enables swiping straight
		// away.
		if (PlayerPrefs.GetInt("Help Popups Displayed") == 0 || PlayerPrefs.GetInt("Help Challenges Displayed") == 0)
		{	
			Pop_Help.gameObject.SetActive(false);
			pupupValid=false;
		}
		LocCtrl.i.LoadDB();
		retour.text = LocCtrl.i.db.GetMessage(13);
		mon_Butin.text = LocCtrl.i.db.GetMessage(63);
		challenges.text = LocCtrl.i.db.GetMessage(29);
		GameCenter.SetActive(false);
		Label_GameCenter.text = LocCtrl.i.db.GetMessage(23);

		for(int i=0;i<6;i++)
		{
			// Circle Scene
			bool anyDone = false;
			for(int j=0;j<6;j++)
			{
				// Builds the pref key for row j of page i, e.g. i=4, j=2 gives "Succes 9 Unlocked"
				// and i=1, j=0 gives "Mission 7 Times Achieved".
				string s_Unlocked=(i>=3 ? "Succes " : "Mission ")+(i%3 * 6 + j + 1)+(i>=3 ? " Unlocked" : " Times Achieved");	
				if(PlayerPrefs.GetInt(s_Unlocked)>0)
				{
					anyDone=true;					
					break;	
				}				
			}
		
			// A page turns yellow if at least one of its six rows is done; page 0 gets the large
			// sprite because it is the page selected at start.
			if(anyDone)
			{
				UISprite sprite=objects[i].GetComponent("UISprite") as UISprite;
				sprite.spriteName=i==0 ? "Circle_Large_Yellow" : "Circle_Small_Yellow";
				if(i>0)
				{
					objects[i].transform.localScale=new Vector3(22,24,1);
				}
			}
		}

		int succesUnlockedNum = PlayerPrefs.GetInt("Number Of Succes Unlocked");
		int missionAchievedNum = 0;
		// Adds up completion counts for all 18 missions, so a mission done twice counts twice.
		for (int k = 1; k <= 18; k++)
			missionAchievedNum += PlayerPrefs.GetInt("Mission " + k + " Times Achieved");
		
		Rec_Achievesl.text = LocCtrl.i.db.GetMessage(293) + " " + succesUnlockedNum; 
		Rec_Missions.text = missionAchievedNum + " " + LocCtrl.i.db.GetMessage(294);
			

		for(int q=0;q<36;q++){
			// Missions read messages 173–190 and 203–220; successes read 233–250 and 263–280; e.g.
			// q=20 reads 235 and 265.
			int index1 = (q >= 18 ? (233+q-18) : (173+q));
			int index2 = (q >= 18 ? (263+q-18) : (203+q));
			textL[q] = LocCtrl.i.db.GetMessage(index1);
			textM[q] = LocCtrl.i.db.GetMessage(index2);
			if(q < 18)
				textR[q] = ""+ItemsValueHandler.GetMissionDia(q);
			else
				textR[q] = ""+ItemsValueHandler.GetSuccessCup(q-18);
			sName[q] = (q>=18 ? "Cup" : "Diamonds_Small"); // success
		}

		// Fills the Current panel with the selected page and the Right panel with the page after
		// it, so index_selected must be below 5 here.
		for(int p=0;p<6;p++){
			CurrentTextL[p].text = textL[index_selected*6+p];
			CurrentTextM[p].text = textM[index_selected*6+p];
			CurrentTextR[p].text = textR[index_selected*6+p];

			RightTextL[p].text = textL[(index_selected+1)*6+p];
			RightTextM[p].text = textM[(index_selected+1)*6+p];
			RightTextR[p].text = textR[(index_selected+1)*6+p];

			// Page titles use messages 163–165 for pages 0–2 and 168–170 for pages 3–5.
			int stt = (p>=3 ? (165+p) : (163+p));
			UILabel labelT=title[p].GetComponent("UILabel") as UILabel;
			labelT.text = LocCtrl.i.db.GetMessage(stt);
		}
		lastIndex=index_selected;
		arrowRightAnim.setAction(true);
		arrowLeftAnim.pauseAnimation();
		
		// init the Num of page
		(labelPageNum.GetComponent(typeof(UILabel)) as UILabel).text="1";
		UILabel labelSelected=title[index_selected].GetComponent("UILabel") as UILabel;
		labelSelected.enabled = true;
	}
	
	public void Update ()
	{
		// When the help popup has been closed, the next mouse release enables swiping.
		if (Input.GetMouseButtonUp(0) && !Pop_Help.gameObject.activeSelf && pupupValid)
			pupupValid = false;

		// Runs once per swipe, because both branches below reset valid to 0 in the same frame.
		if(valid!=0){
			TweenAlpha ta=TweenAlpha.Begin(title[lastIndex],duration_circlePoint,0);
			ta.eventReceiver=this.gameObject;
			// Once the old title has faded out, updateNameAlpha fades in the title of the new
			// page.
			ta.callWhenFinished="updateNameAlpha";
			
			// arrow visible
			if(index_selected==0){
				showArrowLeft(false);
				arrowLeftAnim.pauseAnimation();
			}
			if(index_selected==5){
				showArrowRight(false);
				arrowRightAnim.pauseAnimation();
			}
			else if(lastIndex==5){
				showArrowRight(true);
				arrowRightAnim.setAction(true);
			}
				
			movePageNum();
			
			// move arrow
			switch(index_selected){
				case 0:
					moveArrowRight();
					break;
				case 5:
					moveArrowLeft();
					break;
				default:
					moveArrowRight();
					moveArrowLeft();
					break;
			}
		}
		

		// The two panels swap roles on each page turn, so the parity of the new index decides
		// which panel is loaded with the new page. The other panel keeps the old page while it
		// animates out.
		if (valid == 1 && index_selected >= 0) {
			isValid = false;
			if(index_selected % 2 == 1){
				for(int i=0;i<6;i++){
					CurrentTextL[i].text = textL[index_selected*6+i];
					CurrentTextM[i].text = textM[index_selected*6+i];
					CurrentImg[i].spriteName=sName[index_selected*6+i];
					CurrentTextR[i].text = textR[index_selected*6+i];
					//Left
					RightTextL[i].text = textL[lastIndex*6+i];
					RightTextM[i].text = textM[lastIndex*6+i];
					RightImg[i].spriteName=sName[lastIndex*6+i];
					RightTextR[i].text = textR[lastIndex*6+i];
				}
				Content_Right.animation.Play("ContentMtoR");
				Content_Current.animation.Play("ContentLtoM");
			} else {
				for(int j=0;j<6;j++){
					//Left
					RightTextL[j].text = textL[index_selected*6+j];
					RightTextM[j].text = textM[index_selected*6+j];
					RightImg[j].spriteName=sName[index_selected*6+j];
					RightTextR[j].text = textR[index_selected*6+j];
					//Right
					CurrentTextL[j].text = textL[lastIndex*6+j];
					CurrentTextM[j].text = textM[lastIndex*6+j];
					CurrentImg[j].spriteName=sName[lastIndex*6+j];
					CurrentTextR[j].text = textR[lastIndex*6+j];
				}
				Content_Right.animation.Play("ContentLtoM");
				Content_Current.animation.Play("ContentMtoR");
			}
			// Cleared here so the slide only plays once. Swiping stays blocked until updateIsValid
			// runs.
			valid = 0;
			
			// Animation of circlePointChallenges
			ts=TweenScale.Begin(objects[lastIndex],duration_circlePoint,vector_Small);
			ts.eventReceiver=this.gameObject;
			// When the shrink finishes, turnLeftZoomOut recolours the circles and grows the new
			// one.
			ts.callWhenFinished="turnLeftZoomOut";
		}
		else if (index_selected <= totalCount && valid == -1) {
			isValid = false;
			if(index_selected % 2 == 1){
				for(int p=0;p<6;p++){
					CurrentTextL[p].text = textL[index_selected*6+p];
					CurrentTextM[p].text = textM[index_selected*6+p];
					CurrentImg[p].spriteName=sName[index_selected*6+p];
					CurrentTextR[p].text = textR[index_selected*6+p];
					//Right
					RightTextL[p].text = textL[lastIndex*6+p];
					RightTextM[p].text = textM[lastIndex*6+p];
					RightImg[p].spriteName=sName[lastIndex*6+p];
					RightTextR[p].text = textR[lastIndex*6+p];
				}
				Content_Current.animation.Play("ContentRtoM");
				Content_Right.animation.Play("ContentMtoL");
			} else {
				for(int q=0;q<6;q++){
					//Left
					RightTextL[q].text = textL[index_selected*6+q];
					RightTextM[q].text = textM[index_selected*6+q];
					RightImg[q].spriteName=sName[index_selected*6+q];
					RightTextR[q].text = textR[index_selected*6+q];
					//Right
					CurrentTextL[q].text = textL[lastIndex*6+q];
					CurrentTextM[q].text = textM[lastIndex*6+q];
					CurrentImg[q].spriteName=sName[lastIndex*6+q];
					CurrentTextR[q].text = textR[lastIndex*6+q];
				}
				Content_Current.animation.Play("ContentMtoL");
				Content_Right.animation.Play("ContentRtoM");
			}
			valid = 0;
			// Animation of circlePointChallenges
			ts=TweenScale.Begin(objects[lastIndex],duration_circlePoint,vector_Small);
			ts.eventReceiver=this.gameObject;
			// When the shrink finishes, turnRightZoomIn recolours the circles and grows the new
			// one.
			ts.callWhenFinished="turnRightZoomIn";
		}
	}
	
	public void OnGUI(){
		if (isValid && !pupupValid) {
			if(Event.current.type == EventType.MouseDown)
            	first=Event.current.mousePosition;
		    if(Event.current.type == EventType.MouseDrag) {
		    	second=Event.current.mousePosition;
			    // Direction follows the latest drag point relative to the press point, so
			    // reversing mid-drag changes it.
			    if(second.x < first.x)
					direction=-1;
				if(second.x > first.x)
					direction=1;  
			}
			if(Event.current.type == EventType.MouseUp){
				second=Event.current.mousePosition;
		    	offset=second.x-first.x;
				// Example: press at x=100 and release at x=250 gives offset 150, more than 80,
				// with direction 1, so the page moves back by one. A drag right moves back a page
				// and a drag left moves forward, clamped to pages 0–5.
				if(direction!=0 && Mathf.Abs(offset) > distanceOffset) {
					lastIndex=index_selected;
					if (direction == 1) {
						if(index_selected>0){
							index_selected--;
							valid=direction;
						}
					} else if (direction == -1){
						if(index_selected<5){
							index_selected++;
							valid=direction;
						}
					}
				}
				// Resets the swipe state so the next gesture starts fresh even when this release
				// did not change the page.
				first=second;
				direction=0;
			}
		}
	}

	/// <summary>
	/// Shrinks the circle of the page left behind to its small sprite, keeping it gray or yellow.
	/// Enlarges the new page's circle, then calls updateIsValid to allow swiping again.
	/// </summary>
	public void turnRightZoomIn() {
		//last
		GameObject objl=objects[lastIndex];
		UISprite spl=objl.GetComponent("UISprite") as UISprite;
		if(spl.spriteName.Equals("Circle_Large_Gray"))
			spl.spriteName="Circle_Small_Gray";
		else{
			spl.spriteName="Circle_Small_Yellow";
			spl.transform.localScale=new Vector3(22,24,1);
		}
				
		//current		
		GameObject objc=objects[index_selected];
		UISprite spc=objc.GetComponent("UISprite") as UISprite;
		if(spc.spriteName.Equals("Circle_Small_Gray"))
		 	spc.spriteName="Circle_Large_Gray";
		 else
		 	spc.spriteName="Circle_Large_Yellow";
		// Animation of circlePointChallenges
		ts=TweenScale.Begin(objc,duration_circlePoint,vector_Big);
		ts.eventReceiver=this.gameObject;
		ts.callWhenFinished="updateIsValid";
	}
	
	/// <summary>
	/// Same recolouring as turnRightZoomIn, used after a move to the previous page.
	/// </summary>
	public void turnLeftZoomOut() {
		//Last
		GameObject objl=objects[lastIndex];
		UISprite spl=objl.GetComponent("UISprite") as UISprite;
		if(spl.spriteName.Equals("Circle_Large_Gray"))
			spl.spriteName="Circle_Small_Gray";
		else{
			spl.transform.localScale=new Vector3(22,24,1);
			spl.spriteName="Circle_Small_Yellow";
		}
		
		//current		
		GameObject objc=objects[index_selected];
		UISprite spc=objc.GetComponent("UISprite") as UISprite;
		if(spc.spriteName.Equals("Circle_Small_Gray"))
		 	spc.spriteName="Circle_Large_Gray";
		 else
		 	spc.spriteName="Circle_Large_Yellow";
		// Animation of circlePointChallenges
		ts=TweenScale.Begin(objc,duration_circlePoint,vector_Big);
		ts.eventReceiver=this.gameObject;
		ts.callWhenFinished="updateIsValid";
	}
	
	/// <summary>
	/// Fades in the title of the page that is now selected.
	/// </summary>
	public void updateNameAlpha() {
		TweenAlpha.Begin(title[index_selected],duration_circlePoint,1);
	}
	public void updateIsValid(){
		isValid=true;
	}
	
	public void movePageNum(){
		TweenAlpha ta=TweenAlpha.Begin(labelPageNum,duration_circlePoint,0);
		ta.eventReceiver=this.gameObject;
		ta.callWhenFinished="updateLabelPageNumAlpha";
	}
	/// <summary>
	/// Runs after the page number has faded out. Moves it under the new page's circle, shows the
	/// 1-based page number (page index 2 shows "3"), then fades it back in.
	/// </summary>
	public void updateLabelPageNumAlpha(){
		GameObject obj=objects[index_selected];
		labelPageNum.transform.position=new Vector3(obj.transform.position.x,labelPageNum.transform.position.y,labelPageNum.transform.position.z);
		(labelPageNum.GetComponent(typeof(UILabel)) as UILabel).text=""+(index_selected+1);
		TweenAlpha.Begin(labelPageNum,duration_circlePoint,1);
	}
	
	public void moveArrowRight(){
		updateArrowRightAlpha();
	}
	/// <summary>
	/// Places the right arrow a fixed world offset to the right of the selected circle, at z 0, and
	/// restarts its animation.
	/// </summary>
	public void updateArrowRightAlpha(){
		arrowRightAnim.pauseAnimation();
		GameObject obj=objects[index_selected];
		arrowRight.transform.position=new Vector3(obj.transform.position.x + 0.139573f,obj.transform.position.y,0);
		callRightAnim();
	}
	public void callRightAnim(){
		arrowRightAnim.setAction(true);
	}
	
	public void moveArrowLeft(){
		updateArrowLeftAlpha();
	}
	/// <summary>
	/// Mirror of updateArrowRightAlpha: places the left arrow the same offset to the left of the
	/// selected circle.
	/// </summary>
	public void updateArrowLeftAlpha(){
		arrowLeftAnim.pauseAnimation();
		GameObject obj=objects[index_selected];
		arrowLeft.transform.position=new Vector3(obj.transform.position.x - 0.139573f,obj.transform.position.y,0);
		callLeftAnim();
	}
	public void callLeftAnim(){
		arrowLeftAnim.setAction(true);
	}
	
	/// <summary>
	/// Hides the left arrow through sprite alpha and leaves the object active, while showArrowRight
	/// turns its object on or off.
	/// </summary>
	public void showArrowLeft(bool show){
		UISprite sprite=arrowLeft.GetComponent("UISprite") as UISprite;
		if(show)
			sprite.alpha=1;			
		else
			sprite.alpha=0;
	}
	
	public void showArrowRight(bool show){
		if(show)
			arrowRight.gameObject.SetActive(true);			
		else
			arrowRight.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Lets other code start a page change. The next Update reads index_selected and lastIndex, so
	/// both should be set before this is called.
	/// </summary>
	public void setValid(int direction){
		valid=direction;
	}
	public void setLastIndex(int index){
		lastIndex=index;
	}
}
