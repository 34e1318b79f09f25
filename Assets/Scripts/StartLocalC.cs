/*
 * Shows the localized mission and crush text for one index, id, out of 18. Start first stores
 * langue as the lan preference, then loads the database. It fills every label pair from messages
 * 439 and 203 onward and hides all but pair id.
 */
using UnityEngine;

public class StartLocalC : MonoBehaviour {
	
	public LocalizationDBLoader lDB;

	public UILabel labelStill, labelLeft;
	public UILabel[] labelMission;
	public UILabel[] labelCrush;
	public int id;
	public string langue = "en";
	private int time;
	private int shownId;
	/// <summary>
	/// idMap decides per id whether the still and left labels show. id must stay within 0 to 17.
	/// </summary>
	bool[] idMap = new bool[18] {true, false, false, false, true, true, true, false, true, false, true, true, true, true, false, true, false, false};
	
	// Use this for initialization
	void Start () {
	
		PlayerPrefs.SetString("lan", langue);
		LocCtrl.i.LoadDB();
		labelStill.text = LocCtrl.i.db.GetMessage(75);
		labelLeft.text = LocCtrl.i.db.GetMessage(76);
		labelStill.enabled = idMap[id];
		labelLeft.enabled = idMap[id];
		
		shownId = id;
		for(int i=0;i<18;i++)
		{
			labelMission[i].text = LocCtrl.i.db.GetMessage(439+i);
			labelCrush[i].text = LocCtrl.i.db.GetMessage(203+i);

			if(id != i)
			{
				labelMission[i].enabled = false;
				labelCrush[i].enabled = false;
				
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Changing id at runtime hides the old pair and shows the new one on the next frame.
		if(id != shownId)
		{

			
			labelMission[shownId].enabled = false;
			labelCrush[shownId].enabled = false;
			
			labelMission[id].enabled = true;
			labelCrush[id].enabled = true;
		
			labelStill.enabled = idMap[id];
			labelLeft.enabled = idMap[id];
		
		}
		shownId = id;
	}

	
}
