/*
 * Equips an owned outfit and moves the markers that show which outfits are worn. Start places
 * man_left and woman_right at the x position of the menu objects for the stored male and female
 * outfits. Update refreshes the selection and unlock flags from PlayerPrefs each frame; a click
 * plays the same shrink-and-restore tween as the buy button, and outthis then stores the selection
 * as the worn outfit and slides the matching marker to it.
 */
using System;
using UnityEngine;
 
[System.Serializable]
public class TenuesObjectEquiper : MonoBehaviour
{
	private int mCurrent;
	private int fCurrent;
	/// <summary>
	/// Holds zeros until the first Update copies the 14 unlock keys into it.
	/// </summary>
	private int[] unlocked;
	private TweenPosition tp;
	public GameObject index;
	private int diamonds;
	public GameObject man_left;
	public GameObject woman_right;
	public MenuTenues01 menuTenues01;
	private int index_selected;
	private TweenScale Ts;
	private Vector3[] V = new Vector3[3];
	private bool go = true;
	public AudioClip audioClip;
	public GameObject[] obj;
	
	public virtual void Start()
	{
		this.unlocked = new int[14];
		this.mCurrent = PlayerPrefs.GetInt("Outfit M Current");
		this.fCurrent = PlayerPrefs.GetInt("Outfit F Current");
		// Only x is copied from the menu object; each marker keeps its own y and z.
		var objTMEN = this.menuTenues01.objects[this.mCurrent];
		this.man_left.transform.position = new Vector3(objTMEN.transform.position.x, this.man_left.transform.position.y, this.man_left.transform.position.z);
		var objTWEN = this.menuTenues01.objects[this.fCurrent];
		this.woman_right.transform.position = new Vector3(objTWEN.transform.position.x, this.woman_right.transform.position.y, this.woman_right.transform.position.z);
	}
	
	public virtual void Update()
	{
		this.index_selected = ((MenuTenues01)this.index.GetComponent(typeof(MenuTenues01))).index_selected;
		this.diamonds = PlayerPrefs.GetInt("Number Of Diams");
		this.mCurrent = PlayerPrefs.GetInt("Outfit M Current");
		this.fCurrent = PlayerPrefs.GetInt("Outfit F Current");
		this.unlocked[0] = PlayerPrefs.GetInt("Outfit M Robber Unlocked");
		this.unlocked[1] = PlayerPrefs.GetInt("Outfit M Santaclaus Unlocked");
		this.unlocked[2] = PlayerPrefs.GetInt("Outfit M Student Unlocked");
		this.unlocked[3] = PlayerPrefs.GetInt("Outfit M Hitech Unlocked");
		this.unlocked[4] = PlayerPrefs.GetInt("Outfit M Robin Unlocked");
		this.unlocked[5] = PlayerPrefs.GetInt("Outfit M Gangster Unlocked");
		this.unlocked[6] = PlayerPrefs.GetInt("Outfit M Fox Unlocked");
		this.unlocked[7] = PlayerPrefs.GetInt("Outfit F Robber Unlocked");
		this.unlocked[8] = PlayerPrefs.GetInt("Outfit F Secret Unlocked");
		this.unlocked[9] = PlayerPrefs.GetInt("Outfit F Davis Unlocked");
		this.unlocked[10] = PlayerPrefs.GetInt("Outfit F Jogger Unlocked");
		this.unlocked[11] = PlayerPrefs.GetInt("Outfit F Gothic Unlocked");
		this.unlocked[12] = PlayerPrefs.GetInt("Outfit F School Unlocked");
		this.unlocked[13] = PlayerPrefs.GetInt("Outfit F Sexy Unlocked");
	}
	
	public virtual void outthis()
	{
		this.go = true;
		// Nothing is written when the selected outfit is already worn or its unlock flag is not 1;
		// indices 0–6 set the male key and 7–13 the female key.
		if (this.mCurrent != this.index_selected && this.fCurrent != this.index_selected && this.unlocked[this.index_selected] == 1)
		{
			if (this.index_selected < 7 && this.unlocked[this.index_selected] == 1)
			{
				PlayerPrefs.SetInt("Outfit M Current", this.index_selected);
			}
			else
			{
				if (this.index_selected >= 7 && this.unlocked[this.index_selected] == 1)
				{
					PlayerPrefs.SetInt("Outfit F Current", this.index_selected);
				}
			}
		}
		
		GameObject objTMEN;
		GameObject objTWEN;
		// The marker move also runs when the outfit was already worn, re-aligning the marker to
		// that object.
		if (this.index_selected < 7 && this.unlocked[this.index_selected] == 1)
		{
			objTMEN = this.menuTenues01.objects[this.index_selected];
			this.man_left.transform.position = new Vector3(objTMEN.transform.position.x, this.man_left.transform.position.y, this.man_left.transform.position.z);
		}
		else
		{
			if (this.index_selected > 6 && this.unlocked[this.index_selected] == 1)
			{
				objTWEN = this.menuTenues01.objects[this.index_selected];
				this.woman_right.transform.position = new Vector3(objTWEN.transform.position.x, this.woman_right.transform.position.y, this.woman_right.transform.position.z);
			}
		}
	}
	
	public virtual void OnClick()
	{
		if (this.go)
		{
			if (PlayerPrefs.GetInt("Options Sound") == 1)
			{
				NGUITools.PlaySound(this.audioClip, 1f, 1f);
			}
			
			for (int j = 0; j < 3; j++)
			{
				this.V[j] = this.obj[j].transform.localScale;
				// Same press animation as the buy button: shrink by 0.3 over 0.1 s, restore in
				// onFinshed, then run outthis.
				this.Ts = TweenScale.Begin(this.obj[j], 0.1f, this.V[j] - new Vector3(0.3f, 0.3f, 0));
				this.Ts.eventReceiver = this.gameObject;
				this.Ts.callWhenFinished = "onFinshed";
			}
		}
		
		// go stays false until outthis, so clicks during the animation are ignored.
		this.go = false;
	}
	
	public virtual void onFinshed()
	{
		for (int j = 0; j < 3; j++)
		{
			this.Ts = TweenScale.Begin(this.obj[j], 0.1f, this.V[j]);
			this.Ts.eventReceiver = this.gameObject;
			this.Ts.callWhenFinished = "outthis";
		}
	}
	
	public virtual void Main()
	{
	}
}
