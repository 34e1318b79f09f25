/*
 * Acts as a timed splash: at start it hides the menu, option, back, help and credits panels, then
 * shows only the menu panel once game time reaches three seconds.
 */
using UnityEngine;

public class Advertisement : MonoBehaviour {

    public GameObject menuPanel;
    public GameObject optionPanel;
    public GameObject backPanel;
    public GameObject helpPanel;
    public GameObject CreditsPanel;
	                        	

	// Use this for initialization
	void Start () {

        menuPanel.gameObject.SetActive(false);
        optionPanel.gameObject.SetActive(false);
        backPanel.gameObject.SetActive(false);
        helpPanel.gameObject.SetActive(false);
        CreditsPanel.gameObject.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Time.time counts from application start, so on a later load of this scene the check
		// passes at once; disabling this object stops Update from running again.
		if (Time.time >= 3)
            
            {            
                menuPanel.gameObject.SetActive(true);                
		        gameObject.SetActive(false);
	        
            }

        
	
	}
}
