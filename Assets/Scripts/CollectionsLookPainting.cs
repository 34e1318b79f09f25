/*
 * Shows either the "look" or the "not look" label and sprite pair for the selected painting
 * collection, and on click plays a press animation before opening the viewing scene. Each frame
 * Update reads collectionsLoca.index_selected and, for indexes 0 to 5, checks that collection's
 * four "Owned" PlayerPrefs keys. A click runs OnClick, then onFinshed, then outthis, with go
 * blocking repeat clicks until outthis.
 */
using UnityEngine;
[System.Serializable]
public class CollectionsLookPainting : MonoBehaviour
{
	TweenScale Ts;
	Vector3 V;
	
	public UILabel Look;
	public UILabel NotLook;
	public UISprite Looks;
	public UISprite NotLooks;
	
	public CollectionsLoca  collectionsLoca;
	public GameObject obj;
	bool go;
	public AudioClip audioClip;
	
	public CollectionsLookPainting()
	{
		go = true;
	}
	
	// Use this for initialization
	public void Start ()
	{
		// All four widgets start hidden and stay hidden until Update sees an index from 0 to 5.
		Look.enabled = false;
		NotLook.enabled = false;
		Looks.enabled = false;
		NotLooks.enabled = false;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		// An index outside 0 to 5 matches no block, so the widgets keep the state they last had.
		if(collectionsLoca.index_selected == 0)
		{
			// One owned key equal to 1 is enough to show Look and Looks; for example, only
			// "Collection Ixmelix 3 Owned" set to 1 gives the look pair. Otherwise NotLook and
			// NotLooks show.
			if(   PlayerPrefs.GetInt("Collection Ixmelix 1 Owned")      ==1 || PlayerPrefs.GetInt("Collection Ixmelix 2 Owned") ==1
			   || PlayerPrefs.GetInt("Collection Ixmelix 3 Owned")      ==1 || PlayerPrefs.GetInt("Collection Ixmelix 4 Owned")      ==1 )
			{
				Look.enabled = true;
				NotLook.enabled = false;
				Looks.enabled = true;
				NotLooks.enabled = false;
			}
			else if(collectionsLoca.index_selected == 0)
			{
				Look.enabled = false;
				NotLook.enabled = true;
				Looks.enabled = false;
				NotLooks.enabled = true;
			}
			
		}
		if(collectionsLoca.index_selected == 1)
		{
			if( PlayerPrefs.GetInt("Collection Vangogh 1 Owned") ==1 || PlayerPrefs.GetInt("Collection Vangogh 2 Owned") ==1 ||
			   PlayerPrefs.GetInt("Collection Vangogh 3 Owned") ==1 || PlayerPrefs.GetInt("Collection Vangogh 4 Owned") ==1 )
			{
				Look.enabled = true;
				NotLook.enabled = false;
				Looks.enabled = true;
				NotLooks.enabled = false;
			}
			else if(collectionsLoca.index_selected == 1)
			{
				Look.enabled = false;
				NotLook.enabled = true;
				Looks.enabled = false;
				NotLooks.enabled = true;
			}
		}
		if(collectionsLoca.index_selected == 2)
		{
			if(PlayerPrefs.GetInt("Collection Delacroix 1 Owned") ==1 || PlayerPrefs.GetInt("Collection Delacroix 2 Owned") ==1 ||
			   PlayerPrefs.GetInt("Collection Delacroix 3 Owned") ==1 || PlayerPrefs.GetInt("Collection Delacroix 4 Owned") ==1)
			{
				Look.enabled = true;
				NotLook.enabled = false;
				Looks.enabled = true;
				NotLooks.enabled = false;
			}
			else if(collectionsLoca.index_selected == 2)
			{
				Look.enabled = false;
				NotLook.enabled = true;
				Looks.enabled = false;
				NotLooks.enabled = true;
			}
		}
		if(collectionsLoca.index_selected == 3)
		{
			if(PlayerPrefs.GetInt("Collection Delatour 1 Owned") ==1 || PlayerPrefs.GetInt("Collection Delatour 2 Owned") ==1 ||
			   PlayerPrefs.GetInt("Collection Delatour 3 Owned") ==1 || PlayerPrefs.GetInt("Collection Delatour 4 Owned") ==1)
			{
				Look.enabled = true;
				NotLook.enabled = false;
				Looks.enabled = true;
				NotLooks.enabled = false;
			}
			else if(collectionsLoca.index_selected == 3)
			{
				Look.enabled = false;
				NotLook.enabled = true;
				Looks.enabled = false;
				NotLooks.enabled = true;
			}
		}
		if(collectionsLoca.index_selected == 4)
		{
			if(PlayerPrefs.GetInt("Collection Picasso 1 Owned") ==1 || PlayerPrefs.GetInt("Collection Picasso 2 Owned") ==1 ||
			   PlayerPrefs.GetInt("Collection Picasso 3 Owned") ==1 || PlayerPrefs.GetInt("Collection Picasso 4 Owned") ==1)
			{
				Look.enabled = true;
				NotLook.enabled = false;
				Looks.enabled = true;
				NotLooks.enabled = false;
			}
			else if(collectionsLoca.index_selected == 4)
			{
				Look.enabled = false;
				NotLook.enabled = true;
				Looks.enabled = false;
				NotLooks.enabled = true;
			}
		}
		if(collectionsLoca.index_selected == 5)
		{
			if(PlayerPrefs.GetInt("Collection Bruegel 1 Owned") ==1 || PlayerPrefs.GetInt("Collection Bruegel 2 Owned") ==1 ||
			   PlayerPrefs.GetInt("Collection Bruegel 3 Owned") ==1 || PlayerPrefs.GetInt("Collection Bruegel 4 Owned") ==1)
			{
				Look.enabled = true;
				NotLook.enabled = false;
				Looks.enabled = true;
				NotLooks.enabled = false;
			}
			else if(collectionsLoca.index_selected == 5)
			{
				Look.enabled = false;
				NotLook.enabled = true;
				Looks.enabled = false;
				NotLooks.enabled = true;
			}
		}
		
	}
	
	public void OnClick()
	{
		if(go == true)
		{
			if(PlayerPrefs.GetInt("Options Sound")==1)NGUITools.PlaySound(audioClip);
			V = obj.transform.localScale;
			// Example: a scale of (1,1,1) shrinks to (0.7,0.7,1) over 0.1 s, and onFinshed tweens
			// it back to the saved V.
			Ts=TweenScale.Begin(obj,0.1f,V-new Vector3(0.3f,0.3f,0));
			Ts.eventReceiver = gameObject;
			Ts.callWhenFinished = "onFinshed";
			// Cleared only when a click starts the animation, so clicks during the animation are
			// ignored until outthis.
			go = false;
		}
	}

	
	
	public void onFinshed()
	{
		Ts=TweenScale.Begin(obj,0.1f,V);
		Ts.eventReceiver = gameObject;
		Ts.callWhenFinished = "outthis";
	}

	
	public void outthis()
	{
		
		go = true;
		// The scene "v.van" loads only when Update last showed the look pair, meaning the selected
		// collection has an owned item; otherwise the click only ends the animation.
		if(Look.enabled)
		{
			
			Application.LoadLevel("v.van");
		}
		
	}
}
