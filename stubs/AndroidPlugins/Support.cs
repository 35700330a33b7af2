// Stand-in for the device's support plugin (a support service), called through AndroidJavaClass: opening support shows the
// player's one ticket, which support has answered, so its reply is read; the ticket check answers, on a later frame, to the
// scene's SupportDelegate (SupportTicketCheck) whether a ticket's reply is unread, as the plugin's message reaches it.
using Sh;
using UnityEngine;

namespace AndroidPlugins
{
	public static class Support
	{
		private static bool _replyUnread = true;

		public static void open(string permissionsHeader, string getFiles, string openAppSettings, string cancelledAppSettings)
		{
			_replyUnread = false;
		}

		public static void openOnCategory(string category, string permissionsHeader, string getFiles, string openAppSettings, string cancelledAppSettings)
		{
			_replyUnread = false;
		}

		public static void checkTickets()
		{
			string unread = _replyUnread ? "true" : "false";
			// A message to an object the scene lacks goes nowhere.
			NativeMessages.Deliver(() => Object.FindObjectOfType<SupportDelegate>()?.SupportTicketCheck(unread));
		}
	}
}
