/*
 * Draws one localized message near the bottom-right of the screen with immediate-mode GUI, scaled
 * through OrientationControl's matrix.
 */
using UnityEngine;


public class ScriptBlackish : MonoBehaviour
{

    public LocalizationDBLoader menuLDBLoader;

	
 
    public string[] supportedLanguages = new string[] {"en", "de"};
    public bool showSkip = false;
 
	public bool skip = false;
	
    void Awake()
    {		
		

        string attemptLang = PlayerPrefs.GetString("lan", "en");
        // This only logs when the saved lan preference, which defaults to en, is in
        // supportedLanguages; it sets nothing.
        for (int i = 0; i < supportedLanguages.Length; i++)
        {
            if (supportedLanguages[i] == attemptLang)
            {
                Debug.Log("Default Language is " + attemptLang);

            }
        }
    }


    void OnGUI()
    {
		
		
            GUI.matrix = OrientationControl.instance . guiMatrix;
            GUI.Label(OrientationControl.instance.ScaleRectBottomRight(new Rect(-100, -100, 200, 100)), menuLDBLoader.db.GetMessage(1));
        

       
    }



}
