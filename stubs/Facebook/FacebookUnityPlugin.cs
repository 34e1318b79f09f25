// Stand-in for the Facebook plugin for Unity (FacebookUnityPlugin), which can't be had: no network is
// reached; the sign-in with its app id and the posts are recorded and printed.
using System.Collections.Generic;
using UnityStandIn;

public static class FacebookUnityPlugin
{
	public static readonly List<string> Posts = new List<string>();
	public static bool LogEnabled;

	public static void EnableLog() { LogEnabled = true; }

	public static void Init(string appId, string[] permissions)
	{
		Engine.Print("facebook init " + appId + " (" + string.Join(", ", permissions) + ")");
	}

	public static void PostMessage(string message)
	{
		Posts.Add(message);
		Engine.Print("facebook post " + message);
	}
}
