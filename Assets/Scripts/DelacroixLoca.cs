/*
 * Runs a swipe-driven viewer over four collectable paintings. Start reads each painting's owned
 * flag from PlayerPrefs, enables the matching sprites and labels and selects the first owned one.
 * OnGUI turns a long enough horizontal swipe into a jump to the nearest owned painting that way
 * and sets playleft or playright; the next Update plays the turn animations, moves Pnum by step
 * and starts a tween whose finish callback swaps yd and byd. Both flags block new swipes until
 * turnFrames reaches 60.
 */
using UnityEngine; using System.Runtime.InteropServices; using System; using Boo.Lang.Runtime; using System.Collections; using System.IO; using System.Collections.Generic; using Boo.Lang; using UnityScript.Lang;
[System.Serializable]
public class DelacroixLoca : MonoBehaviour
{
    public LocalizationDBLoader lDB;
    public UILabel[] num;
    public UILabel[] numy;
    /// <summary>
    /// yd[i].enabled is also read as the navigation flag: it is on only for owned paintings other
    /// than the selected one, which shows byd instead.
    /// </summary>
    public UISprite[] yd;
    public UISprite[] hd;
    public UISprite[] byd;
    public UISprite[] bhs;
    public UISprite[] ys;
    public UISprite[] tupian;
    private Vector2 first;
    private Vector2 second;
    private int direction;
    private bool playleft;
    private bool playright;
    private string[] paintingNames;
    public GameObject[] move;
    public UISprite[] qiehuantu;
    public UILabel qiehuanzi;
    /// <summary>
    /// Counts frames since a swipe was accepted: Update starts the turn only at 0 and clears the
    /// play flags at 60.
    /// </summary>
    private int turnFrames = 70;
    private int step;
    /// <summary>
    /// Minimum press-to-release horizontal travel in GUI pixels; e.g. press at x 300 and release at
    /// x 200 gives 100, which passes.
    /// </summary>
    private int distanceOffset = 80;
    private TweenScale Ts;
    public GameObject[] ObjY;
    public GameObject[] ObjBy;
    public string langue;
    private int Pnum;
    public virtual void Start()
    {
        LocCtrl.i.LoadDB();
        paintingNames = new string[4];
        paintingNames[0] = LocCtrl.i.db.GetMessage(404);
        paintingNames[1] = LocCtrl.i.db.GetMessage(406);
        paintingNames[2] = LocCtrl.i.db.GetMessage(403);
        paintingNames[3] = LocCtrl.i.db.GetMessage(405);
        // Everything is hidden first, so each branch below only enables its own set; tupian and
        // byd stay hidden for every painting.
        for(int i = 0; i < 4; i++)
        {
            num[i].enabled = false;
            numy[i].enabled = false;
            yd[i].enabled = false;
            hd[i].enabled = false;
            byd[i].enabled = false;
            bhs[i].enabled = false;
            ys[i].enabled = false;
            tupian[i].enabled = false;
        }
        // Owned shows numy, yd and ys; not owned shows num, hd and bhs. Keys count 1 to 4 while
        // the arrays use 0 to 3.
        if(PlayerPrefs.GetInt("Collection Delacroix 1 Owned") == 1)
        {
            num[0].enabled = false;
            numy[0].enabled = true;
            yd[0].enabled = true;
            hd[0].enabled = false;
            bhs[0].enabled = false;
            ys[0].enabled = true;
        }
        else
        {
            num[0].enabled = true;
            numy[0].enabled = false;
            yd[0].enabled = false;
            hd[0].enabled = true;
            bhs[0].enabled = true;
            ys[0].enabled = false;
        }
        if(PlayerPrefs.GetInt("Collection Delacroix 2 Owned") == 1)
        {
            num[1].enabled = false;
            numy[1].enabled = true;
            yd[1].enabled = true;
            hd[1].enabled = false;
            bhs[1].enabled = false;
            ys[1].enabled = true;
        }
        else
        {
            num[1].enabled = true;
            numy[1].enabled = false;
            yd[1].enabled = false;
            hd[1].enabled = true;
            bhs[1].enabled = true;
            ys[1].enabled = false;
        }
        if(PlayerPrefs.GetInt("Collection Delacroix 3 Owned") == 1)
        {
            num[2].enabled = false;
            numy[2].enabled = true;
            yd[2].enabled = true;
            hd[2].enabled = false;
            bhs[2].enabled = false;
            ys[2].enabled = true;
        }
        else
        {
            num[2].enabled = true;
            numy[2].enabled = false;
            yd[2].enabled = false;
            hd[2].enabled = true;
            bhs[2].enabled = true;
            ys[2].enabled = false;
        }
        if(PlayerPrefs.GetInt("Collection Delacroix 4 Owned") == 1)
        {
            num[3].enabled = false;
            numy[3].enabled = true;
            yd[3].enabled = true;
            hd[3].enabled = false;
            bhs[3].enabled = false;
            ys[3].enabled = true;
        }
        else
        {
            num[3].enabled = true;
            numy[3].enabled = false;
            yd[3].enabled = false;
            hd[3].enabled = true;
            bhs[3].enabled = true;
            ys[3].enabled = false;
        }
        // Stops at the first owned painting; e.g. owning only keys 2 and 4 leaves Pnum at 1.
        while(Pnum < 4)
        {
            if(yd[Pnum].enabled == true)
            {
                break;
            }
            Pnum++;
        }
        // qiehuantu[2] gets the next index's sprite ahead of a turn, except when Pnum is 3, the
        // last index.
        qiehuantu[1].spriteName = tupian[Pnum].spriteName;
        if(Pnum != 3)
        {
            qiehuantu[2].spriteName = tupian[Pnum + 1].spriteName;
        }
        qiehuanzi.text = paintingNames[Pnum];
        // The selected painting swaps yd for byd, which also drops it from the yd search in OnGUI.
        yd[Pnum].enabled = false;
        byd[Pnum].enabled = true;
        turnFrames = 0;
    }
    public virtual void Update()
    {
        // OnGUI runs after Update and zeroes turnFrames, so this fires on the next frame and only
        // once, since the increment below makes it 1. ObjBy is tweened at the old Pnum before step
        // is applied.
        if(playleft && turnFrames == 0)
        {
            move[1].animation.Play("L_TurnLeft");
            move[2].animation.Play("L_RightTurnLeft");
            qiehuanzi.animation.Play("L_Down");
            Ts = TweenScale.Begin(ObjBy[Pnum], 0.5f, new Vector3(22, 24f, 1f));
            Ts.eventReceiver = this.gameObject;
            Ts.callWhenFinished = "onFinshedleft";
            Pnum += step;
        }
        if(playright && turnFrames == 0)
        {
            move[1].animation.Play("L_TurnRight");
            move[0].animation.Play("L_LeftTurnRight");
            qiehuanzi.animation.Play("L_Down");
            Ts = TweenScale.Begin(ObjBy[Pnum], 0.5f, new Vector3(22, 24f, 1f));
            Ts.eventReceiver = this.gameObject;
            Ts.callWhenFinished = "onFinshedright";
            Pnum -= step;
        }
        turnFrames++;
        // Clearing the flags here lets OnGUI accept swipes again.
        if(turnFrames == 60)
        {
            playright = false;
            playleft = false;
        }
    }
    public virtual void OnGUI()
    {
        // While a turn plays every mouse event is ignored, so a press during it cannot start the
        // next swipe.
        if(Event.current.type == EventType.MouseDown && !playright && !playleft)
        {
            first = Event.current.mousePosition;
        }
        if(Event.current.type == EventType.MouseDrag && !playright && !playleft)
        {
            second = Event.current.mousePosition;
            if(second.x < first.x)
            {
                direction = -1;
            }
            if(second.x > first.x)
            {
                direction = 1;
            }
        }
        if(Event.current.type == EventType.MouseUp && !playright && !playleft)
        {
            second = Event.current.mousePosition;
            // direction holds the sign of the latest drag, while the distance is measured from
            // press to release.
            if(direction != 0 && Mathf.Abs(second.x - first.x) > distanceOffset)
            {
                // A leftward swipe goes to higher indices: step is the gap to the nearest owned
                // painting, trying 1, 2 then 3, and the method returns with nothing changed if
                // none is found; e.g. Pnum 0 with yd[1] off and yd[2] on gives step 2.
                if(direction == -1 && Pnum < 3 && !playright && !playleft)
                {
                    if(yd[Pnum + 1].enabled == true && Pnum + 1 <= 3)
                    {
                        step = 1;
                    }
                    else
                    {
                        if(Pnum + 2 <= 3 && yd[Pnum + 2].enabled == true)
                        {
                            step = 2;
                        }
                        else
                        {
                            if(Pnum + 3 <= 3 && yd[Pnum + 3].enabled == true)
                            {
                                step = 3;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    // Loads the target into qiehuantu[2] and its name into the label; zeroing
                    // turnFrames makes the next Update start the turn.
                    playleft = true;
                    qiehuantu[1].spriteName = tupian[Pnum].spriteName;
                    qiehuantu[2].spriteName = tupian[Pnum + step].spriteName;
                    qiehuantu[0].enabled = false;
                    qiehuantu[2].enabled = true;
                    qiehuanzi.text = paintingNames[Pnum + step];
                    turnFrames = 0;
                }
                // A rightward swipe searches toward lower indices the same way.
                if(direction == 1 && Pnum > 0 && !playright && !playleft)
                {
                    if(yd[Pnum - 1].enabled == true && Pnum - 1 >= 0)
                    {
                        step = 1;
                    }
                    else
                    {
                        if(Pnum - 2 >= 0 && yd[Pnum - 2].enabled == true)
                        {
                            step = 2;
                        }
                        else
                        {
                            if(Pnum - 3 >= 0 && yd[Pnum - 3].enabled == true)
                            {
                                step = 3;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    playright = true;
                    qiehuantu[1].spriteName = tupian[Pnum].spriteName;
                    qiehuantu[0].spriteName = tupian[Pnum - step].spriteName;
                    qiehuantu[2].enabled = false;
                    qiehuantu[0].enabled = true;
                    qiehuanzi.text = paintingNames[Pnum - step];
                    turnFrames = 0;
                }
            }
        }
    }
    /// <summary>
    /// Named in Update as the tween's callWhenFinished. Pnum already includes step, so Pnum - step
    /// is the painting left behind; it gets yd back and becomes reachable again. The new one
    /// switches to byd, and ObjBy[Pnum] gets a zero-duration tween to 22 by 24, then one to 38 by
    /// 37 over 0.5 seconds.
    /// </summary>
    public virtual void onFinshedleft()
    {
        byd[Pnum - step].enabled = false;
        yd[Pnum - step].enabled = true;
        Ts = TweenScale.Begin(ObjBy[Pnum], 0, new Vector3(22, 24f, 1f));
        byd[Pnum].enabled = true;
        yd[Pnum].enabled = false;
        Ts = TweenScale.Begin(ObjBy[Pnum], 0.5f, new Vector3(38, 37f, 1f));
    }
    /// <summary>
    /// Same swap after a right turn, with the painting left behind at Pnum + step.
    /// </summary>
    public virtual void onFinshedright()
    {
        byd[Pnum + step].enabled = false;
        yd[Pnum + step].enabled = true;
        Ts = TweenScale.Begin(ObjBy[Pnum], 0, new Vector3(22, 24f, 1f));
        byd[Pnum].enabled = true;
        yd[Pnum].enabled = false;
        Ts = TweenScale.Begin(ObjBy[Pnum], 0.5f, new Vector3(38, 37f, 1f));
    }
    public virtual void Main()
    {
    }
    public DelacroixLoca()
    {
        this.langue = "en";
    }
}
