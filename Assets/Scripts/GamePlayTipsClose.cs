using UnityEngine;

// The tips shown on a first run: a tap closes them for good and the run starts with its missions.
public class GamePlayTipsClose : MonoBehaviour {

	public virtual void OnClick () {
		// A stored 0 keeps these tips from showing again.
		PlayerPrefs.SetInt("GamePlay Tips Displayed", 0);
		gameObject.SetActive(false);
		// The game resumes before the missions begin.
		GameManager.main.resumeGame();
		GameManager.main.beginMissions();
	}
}
