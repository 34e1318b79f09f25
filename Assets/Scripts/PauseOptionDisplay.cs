/*
 * Sets up the pause options panel from saved prefs. The musicOn and soundOn OptionScript
 * components get their isOpen state, and OptionScript's static changedMusic and changedSound are
 * seeded. Each on/off label pair is then coloured so the active choice stands out.
 */
using UnityEngine;

public class PauseOptionDisplay : MonoBehaviour {

		public Color Yellow;
		public Color Gray;
		public PauseOptionDisplay(){}
		 
		public virtual  void  Init ()
		{
			(((transform.FindChild("musicOn")).gameObject.GetComponent(typeof(OptionScript))) as OptionScript).isOpen=(PlayerPrefs.GetInt("Options Music")==1)?true:false;
			// A pref value of 1 means on. Any other value, including 0 from a missing key, counts
			// as off.
			OptionScript.changedMusic=(PlayerPrefs.GetInt("Options Music")==1)?1:0;
			(((transform.FindChild("soundOn")).gameObject.GetComponent(typeof(OptionScript))) as OptionScript).isOpen=(PlayerPrefs.GetInt("Options Sound")==1)?true:false;
			OptionScript.changedSound=(PlayerPrefs.GetInt("Options Sound")==1)?1:0;
			
			System.String[] mychan={"Options Music","Options Sound","Options Effects"};
			System.String[] BTnon={"musicOn","soundOn","effetOn"};
			System.String[] BTnoff={"musicOff","soundOff","effetOff"};
			// The loop covers indexes 0 and 1 only, so the third entry of each array is never
			// read.
			for(int i=0;i<2;i++){
				bool tempIsOpen=(PlayerPrefs.GetInt(mychan[i])==1);
				UILabel n1=(UILabel)((transform.FindChild(BTnon[i])).GetComponent(typeof(UILabel)));
				UILabel n2=(UILabel)((transform.FindChild(BTnoff[i])).GetComponent(typeof(UILabel)));
				// Example: with Options Sound at 0, soundOn turns Gray with no effect, and
				// soundOff turns Yellow with a black outline offset by (-5,1).
				if(!tempIsOpen)
				{		
						n1.color=Gray;
					n1.effectStyle=UILabel.Effect.None;
						n2.color=Yellow;
					n2.effectStyle=UILabel.Effect.Outline;
					n2.effectColor=Color.black;
					n2.effectDistance=new Vector2(-5,1);
				}
				else 
				{
					n1.color=Yellow;
					n1.effectStyle=UILabel.Effect.Outline;
					n1.effectColor=Color.black;
					n1.effectDistance=new Vector2(-5,1);
					n2.color=Gray;
					n2.effectStyle=UILabel.Effect.None;

				}
			}

		}
		
		public virtual void  Main (){}
}
