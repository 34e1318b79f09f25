/*
 * Sweeps this ray back and forth by moving its rotation's raw z component 0.002 per frame between
 * angleMin and angleMax, starting from a random value and direction. While
 * CharacterManager.cameraActivated is later than the current time, it hides its own renderer and
 * disables the collider and mesh renderer on cameraLink and cameraFx. On entering that period it
 * plays PROPS_SoundOFF once if the sound option is on. Once the period has passed, it turns
 * everything back on and rearms the sound.
 */
using UnityEngine;

[System.Serializable]
public class RayBehaviour : MonoBehaviour
{
	bool goUp = true;
	public float angleMax;
	public float angleMin;
	public GameObject cameraLink;
	public GameObject cameraFx;
	public AudioSource clipsource;
	public bool soundflag;
	public AudioClip PROPS_SoundOFF;
	
	
	public virtual void Start ()
	{
		soundflag = true;
        // Adding the instance id gives each ray a different seed even when several start within
        // the same second; the seed is global to Random.
        Random.seed = ((int) Time.time) + GetInstanceID();
        var rotation = Random.Range(angleMin, angleMax);
        Quaternion newRotation = this.gameObject.transform.rotation;
        // angleMin and angleMax are in units of the quaternion's raw z component, not degrees,
        // because Update compares them with rotation.z directly.
        newRotation.z = rotation;
        this.gameObject.transform.rotation = newRotation;
        int randTemp = Random.Range(0, 2);
		if (randTemp != 0)
			goUp = true;
        else
			goUp = false;
	}
	
	
	public virtual void Update ()
	{
		// Past a bound the direction flips: with angleMax 0.3 and z at 0.301, goUp turns false and
		// z then falls by 0.002 each frame.
		if (this.gameObject.transform.rotation.z > angleMax)
			goUp = false;
		if (this.gameObject.transform.rotation.z < angleMin)
			goUp = true;
		if (goUp == true)
		{
		    Quaternion newRotation = this.gameObject.transform.rotation;
		    newRotation.z = this.gameObject.transform.rotation.z + 0.002f;
		    this.gameObject.transform.rotation = newRotation;
        }
		else
		{
		    Quaternion newRotation = this.gameObject.transform.rotation;
		    newRotation.z = this.gameObject.transform.rotation.z - 0.002f;
		    this.gameObject.transform.rotation = newRotation;
        }
		// A positive difference means the cameraActivated time stamp still lies ahead.
		if (CharacterManager.cameraActivated - Time.time > 0) 
		{
			// soundflag limits the sound to one play per active period and is set again in the
			// else branch.
			if(soundflag){	
				// The sound is played only when the "Options Sound" preference is 1.
				if(PlayerPrefs.GetInt("Options Sound") == 1){
					
				// Any exception thrown while setting up or playing the clip is swallowed, and the
				// flag is still cleared below.
				try{
                    clipsource.audio.loop = false;
                    clipsource.audio.clip = PROPS_SoundOFF;
				    clipsource.audio.Play();
				    }
				catch (System.Exception  ){
					}
				}
					
				soundflag=false;
			}
			
			
			this.gameObject.renderer.enabled = false;
			
			if (cameraLink != null)
			   (cameraLink.GetComponent(typeof(BoxCollider)) as BoxCollider).enabled = false;
            if (cameraLink != null)
               (cameraLink.GetComponent(typeof(MeshRenderer)) as MeshRenderer).enabled = false;
			if (cameraFx != null)
			   (cameraFx.GetComponent(typeof(BoxCollider)) as BoxCollider).enabled = false;
            if (cameraFx != null)
               (cameraFx.GetComponent(typeof(MeshRenderer)) as MeshRenderer).enabled = false;
		}
		else
		{
			// The else branch re-enables the renderers and colliders every frame, not just once.
			soundflag = true;
		    this.gameObject.renderer.enabled = true;
		    try
		    {
                if (cameraLink != null)
                   (cameraLink.GetComponent(typeof(BoxCollider)) as BoxCollider).enabled = true;
                if (cameraLink != null)
                   (cameraLink.GetComponent(typeof(MeshRenderer)) as MeshRenderer).enabled = true;
            }
			catch (System.Exception  ){
				}
			if (cameraFx != null)
                (cameraFx.GetComponent(typeof(BoxCollider)) as BoxCollider).enabled = true;
            if (cameraFx != null)
                (cameraFx.GetComponent(typeof(MeshRenderer)) as MeshRenderer).enabled = true;
		}
	
	}
}
