// Stand-in for the device's platform sign-in plugin (Google Play games, a sign-in service), called through AndroidJavaClass:
// a sign-in the player starts signs in the plain account of its settings and hands it, on a later frame, to the scene's
// AuthorizationDelegate (ContinueAccountsProcess); an automatic sign-in signs in only once the player has signed in before;
// a log-out signs out.
using Sh;
using UnityEngine;

namespace AndroidPlugins
{
	public static class Authorization
	{
		public const string AccountId = "g-200001";
		public const string Nick = "Google Player";

		private static bool _signedIn;
		private static bool _signedInBefore;

		public static bool isAuthenticated()
		{
			return _signedIn;
		}

		public static void authenticate(bool userAction)
		{
			if (!userAction && !_signedInBefore)
			{
				return;
			}
			_signedIn = _signedInBefore = true;
			// "source|id|nick|alias": UA for the player's own sign-in; no alias of its own.
			string account = (userAction ? "UA" : "AU") + "|" + AccountId + "|" + Nick + "|";
			NativeMessages.Deliver(() => Object.FindObjectOfType<AuthorizationDelegate>().ContinueAccountsProcess(account));
		}

		public static void logout()
		{
			_signedIn = false;
		}
	}
}
