// Stand-in for the Play Games plugin's clients, written from this project's callers only. No Play
// service exists here, so both answer "not signed in" (false).
using System;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
	public interface IPlayGamesClient
	{
		void Authenticate(Action<bool> callback);
	}

	// The client inside the editor
	public class DummyClient : IPlayGamesClient
	{
		public void Authenticate(Action<bool> callback)
		{
			if (PlayGamesPlatform.DebugLogEnabled)
			{
				Debug.Log("DummyClient: no sign-in in the editor");
			}
			callback(false);
		}
	}
}

namespace GooglePlayGames.Android
{
	// The client outside the editor
	public class AndroidClient : BasicApi.IPlayGamesClient
	{
		public void Authenticate(Action<bool> callback)
		{
			if (PlayGamesPlatform.DebugLogEnabled)
			{
				Debug.Log("AndroidClient: no Play service here, not signed in");
			}
			callback(false);
		}
	}
}
