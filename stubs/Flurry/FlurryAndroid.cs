// Stand-in for the Flurry analytics plugin for Android (Prime31's FlurryAndroid): no analytics
// service is reached; each event is printed.
public static class FlurryAndroid
{
	public static void logEvent(string eventName) { UnityStandIn.Engine.Print("flurry " + eventName); }
}
