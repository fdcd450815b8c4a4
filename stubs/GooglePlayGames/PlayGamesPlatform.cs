// Stand-in for the Play Games plugin's platform, written from this project's callers only. There is
// no Play service here: it signs in through the client that PlayGamesClientFactory picks, and that
// client answers "not signed in".
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		public static bool DebugLogEnabled;
		static PlayGamesPlatform instance;

		public ILocalUser localUser { get; } = new PlayGamesLocalUser();

		// Makes the platform Social.Active
		public static PlayGamesPlatform Activate()
		{
			if (instance == null)
			{
				instance = new PlayGamesPlatform();
			}
			Social.Active = instance;
			if (DebugLogEnabled)
			{
				Debug.Log("PlayGamesPlatform: activated as Social.Active");
			}
			return instance;
		}
	}

	public class PlayGamesLocalUser : ILocalUser
	{
		public void Authenticate(Action<bool> callback)
		{
			PlayGamesClientFactory.GetPlatformPlayGamesClient().Authenticate(callback);
		}
	}
}
