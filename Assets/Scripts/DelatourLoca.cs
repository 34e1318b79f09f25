/*
 * Drives a four-slot collection view. Start reads each slot's ownership flag from PlayerPrefs to
 * choose which labels and sprites show, then selects the first owned slot. OnGUI turns a
 * horizontal mouse swipe longer than distanceOffset pixels into a jump to the nearest owned slot
 * in that direction, storing the jump size in step and raising playleft or playright. Update
 * consumes that flag on the frame turnFrames is 0, starting animations and a scale tween before
 * moving Pnum, and clears the flags 60 frames later. The tween's completion callback then moves
 * the highlight sprites from the old slot to the new one.
 */
using UnityEngine;

[System.Serializable]
public class DelatourLoca : MonoBehaviour {
	public LocalizationDBLoader lDB;
	public UILabel[] num;
	public UILabel[] numy;
	//底
	public UISprite[] yd;
	public UISprite[] hd;
	public UISprite[] byd;
	public UISprite[] bhs;
	//有
	public UISprite[] ys;
	//图片
	public UISprite[] tupian;

	public int Pnum;

    Vector2 first;
    Vector2 second;
    /// <summary>
    /// Set to -1 by a leftward drag and 1 by a rightward drag; it stays 0 until the first drag with
    /// horizontal movement.
    /// </summary>
    int direction = 0;

    bool playleft = false;
    bool playright = false;

    string[] paintingNames = new string[4];
    public GameObject[] move;
    public UISprite[] qiehuantu;
    public UILabel qiehuanzi;

    /// <summary>
    /// Frames since the last turn began. Update acts on a pending turn only while this is 0 and
    /// clears both play flags when it reaches 60, so input stays locked for 60 frames per turn.
    /// </summary>
    int turnFrames = 70;

	/// <summary>
	/// How many slots the pending turn skips, from 1 to 3. It is set in OnGUI and reused by Update
	/// and the tween callbacks to find the previous slot after Pnum has moved.
	/// </summary>
	int step;

    /// <summary>
    /// Minimum horizontal mouse travel, in GUI pixels, for a release to count as a swipe.
    /// </summary>
    int distanceOffset = 80;
    TweenScale Ts;

    public GameObject[] ObjY;
    public GameObject[] ObjBy;

    public string langue = "en";

    public void Start () {
		LocCtrl.i.LoadDB();
		paintingNames[0] =LocCtrl.i.db.GetMessage(410);
		paintingNames[1] =LocCtrl.i.db.GetMessage(408);
		paintingNames[2] =LocCtrl.i.db.GetMessage(407);
		paintingNames[3] =LocCtrl.i.db.GetMessage(409);
	 // Hide every per-slot element first; the ownership checks below re-enable one of two sets for
	 // each slot.
	 for(int i=0;i<4;i++){
            num[i].enabled = false;
            numy[i].enabled = false;
            yd[i].enabled = false;
            hd[i].enabled = false;
			byd[i].enabled = false;
            bhs[i].enabled = false;
            ys[i].enabled = false;
			tupian[i].enabled = false;
        }

        // Owned slots show numy, yd and ys, while unowned slots show num, hd and bhs. Navigation
        // later treats yd.enabled as the owned test.
        if(PlayerPrefs.GetInt("Collection Delatour 1 Owned") == 1){
            num[0].enabled = false;
            numy[0].enabled = true;
            yd[0].enabled = true;
            hd[0].enabled = false;
            bhs[0].enabled = false;
            ys[0].enabled = true;
        }else{
            num[0].enabled = true;
            numy[0].enabled = false;
            yd[0].enabled = false;
            hd[0].enabled = true;
            bhs[0].enabled = true;
            ys[0].enabled = false;
        }
        if(PlayerPrefs.GetInt("Collection Delatour 2 Owned") == 1){
            num[1].enabled = false;
            numy[1].enabled = true;
            yd[1].enabled = true;
            hd[1].enabled = false;
            bhs[1].enabled = false;
            ys[1].enabled = true;
        }else{
            num[1].enabled = true;
            numy[1].enabled = false;
            yd[1].enabled = false;
            hd[1].enabled = true;
            bhs[1].enabled = true;
            ys[1].enabled = false;
        }
        if(PlayerPrefs.GetInt("Collection Delatour 3 Owned") == 1){
            num[2].enabled = false;
            numy[2].enabled = true;
            yd[2].enabled = true;
            hd[2].enabled = false;
            bhs[2].enabled = false;
            ys[2].enabled = true;
        }else{
            num[2].enabled = true;
            numy[2].enabled = false;
            yd[2].enabled = false;
            hd[2].enabled = true;
            bhs[2].enabled = true;
            ys[2].enabled = false;
        }
		if(PlayerPrefs.GetInt("Collection Delatour 4 Owned") == 1){
			num[3].enabled = false;
			numy[3].enabled = true;
			yd[3].enabled = true;
			hd[3].enabled = false;
			bhs[3].enabled = false;
			ys[3].enabled = true;
		}else{
			num[3].enabled = true;
			numy[3].enabled = false;
			yd[3].enabled = false;
			hd[3].enabled = true;
			bhs[3].enabled = true;
			ys[3].enabled = false;
		}
		// Pnum starts from its serialized value, 0 by default, and advances to the first slot at
		// or after it whose yd is enabled.
		for(;Pnum<4;Pnum++){
			if(yd[Pnum].enabled == true)
				break;
		}
		// qiehuantu[1] holds the current image and qiehuantu[2] the next one; slot 3 has no next
		// image.
		qiehuantu[1].spriteName = tupian[Pnum].spriteName;
		if(Pnum!=3)
		qiehuantu[2].spriteName = tupian[Pnum+1].spriteName;
		qiehuanzi.text = paintingNames[Pnum];
		// The selected slot shows byd in place of yd, and the tween callbacks move this swap
		// whenever the selection changes.
		yd[Pnum].enabled = false;
		byd[Pnum].enabled = true;
		// Both play flags are still false, so Update does nothing here except start counting.
		turnFrames = 0;		
    }
	
	public void Update () {
        // Runs once per turn, because OnGUI resets turnFrames to 0 and the counter passes 0 only
        // once. The tween targets the old slot's ObjBy, and Pnum advances only afterwards, so the
        // callback sees the new index.
        if(playleft&&turnFrames==0){
            move[1].animation.Play("L_TurnLeft");
			move[2].animation.Play("L_RightTurnLeft");
            qiehuanzi.animation.Play("L_Down");
            Ts= TweenScale.Begin(ObjBy[Pnum],0.5f,new Vector3(22,24,1));
            Ts.eventReceiver = this.gameObject;
            Ts.callWhenFinished = "onFinshedleft";
            Pnum+=step;
        }
        if(playright&&turnFrames==0){
            move[1].animation.Play("L_TurnRight");
			move[0].animation.Play("L_LeftTurnRight");
            qiehuanzi.animation.Play("L_Down");
            Ts= TweenScale.Begin(ObjBy[Pnum],0.5f,new Vector3(22,24,1));
            Ts.eventReceiver = this.gameObject;
            Ts.callWhenFinished = "onFinshedright";
            Pnum-=step;
        }
        turnFrames++;
        if(turnFrames==60){
            playright = false;
            playleft = false;
        }
	}
    

    public void OnGUI(){
		// Every input branch requires both flags to be false, so a swipe during a turn's 60-frame
		// window is ignored.
		if(Event.current.type == EventType.MouseDown && playright == false && playleft == false)
			first = Event.current.mousePosition;
        
        if(Event.current.type == EventType.MouseDrag && playright == false && playleft == false){
			second = Event.current.mousePosition;
            if(second.x < first.x)  // 往左
                direction = -1;
            if(second.x > first.x)  // 往右
                direction = 1;
        }

        if(Event.current.type == EventType.MouseUp && playright == false && playleft == false){
			second = Event.current.mousePosition;
            if(direction != 0)
            if(Mathf.Abs(second.x - first.x) > distanceOffset)
            {
                if(direction == -1 && Pnum < 3 && playright == false && playleft == false)
                {
                    // Searches right for the nearest owned slot at most three away. For example,
                    // Pnum 0 with only slot 3 owned gives step 3; with no owned slot to the right,
                    // the release is ignored.
                    if(yd[Pnum+1].enabled == true && Pnum+1<=3)
                        step = 1;
                    else
                    if(Pnum+2<=3 && yd[Pnum+2].enabled == true)
                        step = 2;
                    else
                    if(Pnum+3<=3 && yd[Pnum+3].enabled == true)
                        step = 3;
                    else
                        return;
                    playleft = true;   
                    qiehuantu[1].spriteName = tupian[Pnum].spriteName;
                    qiehuantu[2].spriteName = tupian[Pnum+step].spriteName;
                    qiehuantu[0].enabled = false;
                     qiehuantu[2].enabled = true;
                    qiehuanzi.text = paintingNames[Pnum+step];
                    turnFrames = 0;
                }
                // Mirror of the left swipe: it searches downward for the nearest owned slot, shows
                // the destination in qiehuantu[0] and hides qiehuantu[2].
                if(direction == 1 && Pnum > 0 && playright == false && playleft == false)
                {
                    if(yd[Pnum-1].enabled == true && Pnum-1>=0)
                        step = 1;
                    else
                    if(Pnum-2>=0 && yd[Pnum-2].enabled == true)
                        step = 2;
                    else
                     if(Pnum-3>=0 && yd[Pnum-3].enabled == true)
                        step = 3;
                    else
                        return;
                    playright = true;      
                    qiehuantu[1].spriteName = tupian[Pnum].spriteName;
                    qiehuantu[0].spriteName = tupian[Pnum-step].spriteName;
                    qiehuantu[2].enabled = false;
                    qiehuantu[0].enabled = true;
                    qiehuanzi.text = paintingNames[Pnum-step];
                    turnFrames = 0;
                }
            }
        }
    }

    /// <summary>
    /// Called when the old slot's shrink tween finishes. Pnum already points at the new slot, so
    /// Pnum-step is the slot just left. For example, a move from 1 to 3 with step 2 restores yd on
    /// slot 1 and highlights slot 3.
    /// </summary>
    public void onFinshedleft(){
        
        byd[Pnum-step].enabled = false;
        yd[Pnum-step].enabled = true;
        
        // Snaps the new slot's ObjBy to the shrunken size with a zero-duration tween, then grows
        // it to (38,37,1) over 0.5 seconds.
        Ts= TweenScale.Begin(ObjBy[Pnum],0,new Vector3(22,24,1));
        byd[Pnum].enabled = true;
        yd[Pnum].enabled = false;
        Ts= TweenScale.Begin(ObjBy[Pnum],0.5f,new Vector3(38,37,1));
        
    }
    /// <summary>
    /// Mirror of onFinshedleft: Pnum has moved down, so Pnum+step is the slot just left.
    /// </summary>
    public void onFinshedright(){
        byd[Pnum+step].enabled = false;
        yd[Pnum+step].enabled = true;
        
        Ts= TweenScale.Begin(ObjBy[Pnum],0,new Vector3(22,24,1));
        byd[Pnum].enabled = true;
        yd[Pnum].enabled = false;
        Ts= TweenScale.Begin(ObjBy[Pnum],0.5f,new Vector3(38,37,1));
        
    }
}
