// Facebook and Twitter stand-ins: plain, no sign-in or posting service. They print what would be
// posted; Facebook answers through the completion handler it is given.
using System;
using UnityEngine;

public static class Facebook
{
	public static void Post(string message, Action<string, object> completionHandler)
	{
		Debug.Log("facebook: " + message);
		completionHandler(null, message);
	}
}

public static class Twitter
{
	public static void Post(string message) => Debug.Log("twitter: " + message);
}
