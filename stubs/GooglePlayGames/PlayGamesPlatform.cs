// Stand-in for Google Play Games' PlayGamesPlatform: activation is noted; there is no sign-in service
// here, so Social.localUser's sign-in fails.
using UnityEngine;

namespace GooglePlayGames {
	public class PlayGamesPlatform {
		public static bool DebugLogEnabled;
		static bool activated;

		public static void Activate () {
			activated = true;
			if (DebugLogEnabled)
				Debug.Log("PlayGamesPlatform: activated; no sign-in service is here");
		}
	}
}
