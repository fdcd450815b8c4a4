/*
 * Activates Google Play Games as the Social platform with debug logging. Call StartGooglePlay
 * before LoginToGooglePlay, which discards its sign-in result.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class GoogleScript 
{
	public GoogleScript ()
	{

	}

	public static void StartGooglePlay ()
	{
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate ();
	}

	public static void LoginToGooglePlay ()
	{
		Social.localUser.Authenticate ((bool success) => {
		});
	}
}
