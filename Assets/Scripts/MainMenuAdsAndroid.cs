/*
 * Forwards Unity calls for billing, ads and a social config step to static methods on Java classes
 * in the Android app. Each method builds an AndroidJavaClass from a fully qualified name and makes
 * one CallStatic on it. All but purchaseProduct first read the running activity from UnityPlayer's
 * static currentActivity field and pass it as the sole argument. No state is shared between
 * methods: the classes and the activity are looked up again on every call. Each method returns
 * void, so no result reaches the caller.
 */
using UnityEngine;

/// <summary>
/// Holds only static methods, so callers use the class name and need no instance or scene object.
/// </summary>
public class MainMenuAdsAndroid : MonoBehaviour {
	
	/// <summary>
	/// Passes the activity to initAMABilling on the billing class, the same class that
	/// refreshItemsDetails and purchaseProduct call.
	/// </summary>
	public static void initGoogleIAB()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		// Fetched on each call rather than cached, so the Java side gets whatever activity is
		// current at that moment.
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaClass jclassCallMainMenu = new AndroidJavaClass("com.melvifen.robbers.AmaGoolgePlayActivity");
		jclassCallMainMenu.CallStatic("initAMABilling", jo);
		
	}
	
	public static void refreshItemsDetails()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaClass jclassCallMainMenu = new AndroidJavaClass("com.melvifen.robbers.AmaGoolgePlayActivity");
		jclassCallMainMenu.CallStatic("refreshItemsDetails", jo);
	}
	
	/// <summary>
	/// Only this method skips the activity lookup and passes the product id string as the sole
	/// argument; it is sent as given, with no check for null or empty.
	/// </summary>
	public static void purchaseProduct(string productId)
	{
		AndroidJavaClass jclassCallMainMenu = new AndroidJavaClass("com.melvifen.robbers.AmaGoolgePlayActivity");
		jclassCallMainMenu.CallStatic("requestPurchase", productId);
	}
	
	// Facebook Calls
	public static void getFacebookConfig()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaClass jclassCallMainMenu = new AndroidJavaClass("com.melvifen.robbers.ConfigFacebookActivity");
		// Uses a separate config class, apart from the billing and ad classes.
		jclassCallMainMenu.CallStatic("getFacebookConfig", jo);
	}
	
	// Called From Unity To show Game manager Ad
	public static void showGMG()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		// showGMG, activeGMG, showBanner, hiddenBanner and showInterstitial all target this one ad
		// class and differ only in the Java method name.
		AndroidJavaClass jclassCallMainMenu = new AndroidJavaClass("com.melvifen.robbers.BeldenixAndroidADActivity");
		jclassCallMainMenu.CallStatic("showGMG", jo);
	}
	
	// Called From Unity To activate Game manager Ad
	public static void activeGMG()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaClass jclassCallMainMenu = new AndroidJavaClass("com.melvifen.robbers.BeldenixAndroidADActivity");
		jclassCallMainMenu.CallStatic("activeGMG", jo);
	}
	
	// Called From Unity To show Game manager Banner Ad
	public static void showBanner()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaClass jclassCallMainMenu = new AndroidJavaClass("com.melvifen.robbers.BeldenixAndroidADActivity");
		jclassCallMainMenu.CallStatic("showBanner", jo);
	}
	
	// Called From Unity To hide Game manager Banner Ad
	public static void hiddenBanner()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaClass jclassCallMainMenu = new AndroidJavaClass("com.melvifen.robbers.BeldenixAndroidADActivity");
		jclassCallMainMenu.CallStatic("hiddenBanner", jo);
	}

	// Called From Unity To show Game manager Interstitial Ad
	public static void showInterstitial()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaClass jclassCallMainMenu = new AndroidJavaClass("com.melvifen.robbers.BeldenixAndroidADActivity");
		jclassCallMainMenu.CallStatic("showInterstitial", jo);
	}

	// Called From Unity To show Game Burstly Interstitial Ad
	public static void showBurstlyInterstitial()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		// This is a different ad class from the one showInterstitial uses, yet the Java method
		// name is the same, so the class name alone picks which interstitial runs.
		AndroidJavaClass jclassCallMainMenu = new AndroidJavaClass("com.melvifen.robbers.BeldenixBurstlyActivity");
		jclassCallMainMenu.CallStatic("showInterstitial", jo);
	}
	
	// Called From Unity To show Game Burstly Offerwall
	public static void showBurstlyOfferWall()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaClass jclassCallMainMenu = new AndroidJavaClass("com.melvifen.robbers.BeldenixBurstlyActivity");
		jclassCallMainMenu.CallStatic("showOfferWall", jo);
	}
	
	// Called From Unity To validate Game Burstly Offerwall Balance
	public static void validateOfferWallBalance()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaClass jclassCallMainMenu = new AndroidJavaClass("com.melvifen.robbers.BeldenixBurstlyActivity");
		// Returns void, so any balance this check finds is not seen by the caller here.
		jclassCallMainMenu.CallStatic("validateOfferWallBalance", jo);
	}
}
