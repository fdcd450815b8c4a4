using GooglePlayGames;
using UnityEngine;

namespace GooglePlayGames
{
    // Factory class for creating the appropriate IPlayGamesClient instance
    // for a particular platform.
    class PlayGamesClientFactory
    {

        // Creates a platform-specific IPlayGamesClient instance:
        // a dummy client in the editor, the Android client otherwise.
        internal static BasicApi.IPlayGamesClient GetPlatformPlayGamesClient()
        {
            // Application.isEditor is true only inside the Unity editor, so editor play mode never
            // reaches the Android client.
            if (Application.isEditor)
            {
                return new BasicApi.DummyClient();
            }
            return new Android.AndroidClient();
        }
    }
    public class PluginVersion
    {
        public const int VersionInt = 2306;
        public const string VersionString = "0.9.02";

        /// <summary>
        /// Kept as a constant next to the plugin version numbers.
        /// </summary>
        public const long MinGmsCoreVersionCode = 4452000L;
    }
}
