using UnityEngine;

// The guard who chases the thief, the counterpart of CharacterManager: he comes on the screen when the
// alarm goes off, runs to his place for each alarm level, and at the last one he catches the thief.
[System.Serializable]
public class GuardManager : MonoBehaviour
{
	public static bool GuardFlag; //The alarm has sounded: the guard shouts.
	public static bool catchFlag; //The thief has been caught.
	public static bool useoilFlag; //The guard has slipped on oil.
	public static bool blocked; //The guard lies on the oil: he stays behind.
	public static float currentPositionInLevel;
	public float[] positionInLevel; //His place on the screen for each alarm level.
	public float offset;
	public float sprintSpeed = 1;
	public AudioClip GUARD_COME;
	
	public virtual void Update ()
	{
		// One-shot flag: it is cleared even when sound is off, so the shout plays at most once for
		// each raise.
		if (GuardFlag) {
			GuardFlag = false;
			if (PlayerPrefs.GetInt ("Options Sound") == 1)
				audio.PlayOneShot (GUARD_COME);
		}
	}
	
	public virtual void init ()
	{
		blocked = false;
		catchFlag = false;
		useoilFlag = false;
		((BoxCollider)GetComponent (typeof(BoxCollider))).enabled = true;
		// He starts at the level-0 place, then the offset is applied on top.
		currentPositionInLevel = positionInLevel [0];
		moveOffset (offset);
	}
	
	public virtual void reset ()
	{
		iTween.StopByName ("GuardgoToPosition");
		currentPositionInLevel = positionInLevel [0];
		gameObject.SetActive (false);
	}
	
	public virtual void updatePosition ()
	{
		// A guard blocked on oil does not chase and keeps his spot.
		if (!blocked) {
			iTween.StopByName ("GuardgoToPosition");
			// alarmLevel is cast to an index, so positionInLevel needs an entry for every level;
			// the previous run is stopped first so only one tween drives him.
			iTween.ValueTo (gameObject, iTween.Hash ("from", currentPositionInLevel, "to", positionInLevel [(int)GameManager.alarmLevel], "name", "GuardgoToPosition", "speed", sprintSpeed, "onupdate", "isSprinting", "easetype", "easeOutExpo"));
		}
	}
	
	/// <summary>
	/// iTween calls this with each eased value, so the next tween starts from where he really is.
	/// </summary>
	public virtual void isSprinting (float newX)
	{
		currentPositionInLevel = newX;
	}
	
	public virtual void moveOffset (float offset)
	{
		if (!blocked) {
			Vector3 position = gameObject.transform.position;
			// Screen x is the level place plus the offset, e.g. 100 + 20 = 120.
			position.x = currentPositionInLevel + offset;
			gameObject.transform.position = position;
		} else {
			// While blocked the position stays put and the place is worked back from it, e.g. x
			// 120 with offset 20 gives 100.
			currentPositionInLevel = gameObject.transform.position.x - offset;
		}
	}
}
