/*
 * Facebook share button, shown only when the Facebook display preference is 1. Each click runs
 * Init, then plays an animation, posts the message and opens a Facebook page in the browser.
 */
using System.Collections;
using UnityEngine;

public class FacebookButtonHandler : MonoBehaviour
{
	public LocalizationDBLoader lDB;
	
#region Public

    private static string appID = "YOUR_FACEBOOK_APP_ID";
    private string message = "Je joue à ROBBERS, c'est top chouette !";
    private static string[] permissions = new string[] { "publish_stream" };
    private static bool init = false;

    private void Init()
    {
        // init is static, so the plugin starts once per run across all instances. The freemium app
        // ID replaces the default before that first call.
        if (!init)
        {
            Debug.Log("Facebook init");

            FacebookUnityPlugin.EnableLog();
            if (Config.isFreemiumVersion)
            {
                appID = "YOUR_FREEMIUM_FACEBOOK_APP_ID";
            }
            FacebookUnityPlugin.Init(appID, permissions);
            init = true;
        }

        // The message is rebuilt on every click, so it reflects the latest saved jail score.
        LocCtrl.i.LoadDB();

        if (PlayerPrefs.GetInt("High Score Jail") > 0)
        {
            // The jail score is split into 365-day and 30-day units, each count followed by a
            // localized message. For example, 800 gives 800/365 = 2, then 70/30 = 2, then 70%30 =
            // 10.
            message = LocCtrl.i.db.GetMessage(508) + " " + PlayerPrefs.GetInt("High Score Jail") / 365 + " " +
                      LocCtrl.i.db.GetMessage(124) + ", " + PlayerPrefs.GetInt("High Score Jail") % 365 / 30 + " " +
                      LocCtrl.i.db.GetMessage(125) + ", " + PlayerPrefs.GetInt("High Score Jail") % 365 % 30 + " " +
                      LocCtrl.i.db.GetMessage(126) + " " + LocCtrl.i.db.GetMessage(509);
        }
        else
        {
            message = LocCtrl.i.db.GetMessage(507);
        }
    }
	
	void OnClick()
	{
        Init();
        Debug.Log("Facebook post init click");

        gameObject.animation.Play("FacebookAnim");

        // Argument : Message Client
        FacebookUnityPlugin.PostMessage(message);

        // Ouvre la Page Facebook
        Application.OpenURL("https://www.facebook.com/ValroNia?fref=ts");
	}
	
	private void readFacebookConfig(string flag)
	{
		if(flag.Equals("Yes"))
		{
		}
	}
    #endregion

	
	void Start ()
	{
        // Start hides the button unless the preference is exactly 1, so a missing key, read as 0,
        // hides it.
        if (PlayerPrefs.GetInt("Facebook display") == 1)
        {
          gameObject.SetActive(true);
        }
        else
        {
          gameObject.SetActive(false);
        }
	}
	
	private void getFaceBookConfig()
	{
	}
	
	
	
	IEnumerator GetFacebookConfigLater()
	{
        yield return new WaitForSeconds(1);
		MainMenuAdsAndroid.getFacebookConfig();
	}
}
