/*
 * Each LateUpdate tells the pattern set one difficulty below the current level to destroy its
 * objects. This happens only when more than ten frames have passed since the last reset, the
 * distance is more than 50 past the start distance of the current level, and the frame took under
 * about 0.017 seconds.
 */
using UnityEngine;
[System.Serializable]
public class DestroyPatterns:MonoBehaviour{
	public GamePatternsVeryEasy veryEasyGamePatterns;
	public GamePatternsEasy easyGamePatterns;
	public GamePatternsNormal normalGamePatterns;
	private int count_FPS;
	private float distance;
	public DestroyPatterns():base(){
	}//DestroyPatterns()
	public void Start(){
	}
	public void LateUpdate(){
		// The cast enum value indexes distanceForDifficultyLevel, so this is how far the player
		// has moved since the current level began.
		this.distance=GameManager.distance-GameManager.main.distanceForDifficultyLevel[(int)GameManager.currentDifficultyLevel];
		switch(GameManager.currentDifficultyLevel){
			case DifficultyLevel.Easy:
				if(this.count_FPS>10){
					if(this.distance>50.0){
						// A slow frame skips cleanup but leaves the counter rising, so cleanup
						// runs on the next fast frame.
						if((double)Time.deltaTime<0.017000000923872){
							this.count_FPS=0;
							this.veryEasyGamePatterns.DestroyGameObjects();
						}//if
					}//if
				}//if
				break;
			case DifficultyLevel.Normal:
				if(this.count_FPS>10){
					if(this.distance>50.0){
						if((double)Time.deltaTime<0.017000000923872){
							this.count_FPS=0;
							this.easyGamePatterns.DestroyGameObjects();
						}//if
					}//if
				}//if
				break;
			case DifficultyLevel.Hard:
				if(this.count_FPS>10){
					if(this.distance>50.0){
						if((double)Time.deltaTime<0.017000000923872){
							this.count_FPS=0;
							this.normalGamePatterns.DestroyGameObjects();
						}//if
					}//if
				}//if
				break;
			// VeryHard destroys no pattern set and only resets the counter.
			case DifficultyLevel.VeryHard:
				if(this.count_FPS>10){
					if(this.distance>50.0){
						if((double)Time.deltaTime<0.017000000923872){
							this.count_FPS=0;
						}//if
					}//if
				}//if
				break;
		}//switch
		// The counter is incremented after the reset, so it reads 1. The check passes again no
		// sooner than 11 frames later.
		this.count_FPS=this.count_FPS+1;
	}
	public void Main(){
	}
}
