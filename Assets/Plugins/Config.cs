/*
 * Holds two static settings, a freemium-version flag that starts true and a frame-rate limit of
 * 50.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using System.Runtime.CompilerServices;
[Serializable]
public class Config : MonoBehaviour
{
	public Config()
	{
	}

	[NonSerialized]
	public static bool isFreemiumVersion = true;

	[NonSerialized]
	public static int fpsLimit = 50;

	public virtual void Main()
	{
	}
}
