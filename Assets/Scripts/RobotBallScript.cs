/*
 * Every twentieth Update, stops the audio on cameraObj when the game has finished or this ball is
 * more than 200 units past the camera's left screen edge. soundPlaying ensures the stop is issued
 * only once.
 */
using UnityEngine;

[System.Serializable]
public class RobotBallScript : MonoBehaviour
{
	public GameObject cameraObj;
	public GameObject robotBall;
	int z;
	public float waveAmplitude;
	public float speed;
	float initialY;
	Transform myTransform;
	public AudioClip PROPS_ROBOTBALL;
	bool soundPlaying;
	int screenWidthOfHalf;
	int count;
	bool playAnimation;
	
	public RobotBallScript ()
	{
		playAnimation = true;
	}
	
	public virtual void Start ()
	{
		screenWidthOfHalf = (int) (GameManager.main.screenWidthReference / 2);
		myTransform = transform;
		initialY=myTransform.position.y;
		soundPlaying = true;
	}
	
	public virtual void Update ()
	{
		if (count >= 20)
		{
			count = 0;
			//Stop Robot Ball
			if (GameManager.finishGame || myTransform.position.x < (Camera.main.transform.position.x - screenWidthOfHalf - 200))
			   if (soundPlaying)
				{
					cameraObj.audio.Stop(); // Stop sound RobotBall
					soundPlaying = false;
				}
		}
		count++;
	
	}

}
