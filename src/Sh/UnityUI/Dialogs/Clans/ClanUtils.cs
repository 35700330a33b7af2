using Sh.ServerInteraction;

namespace Sh.UnityUI.Dialogs.Clans
{
	/// <summary>
	/// Texts of clan settings for the clan pages.
	/// </summary>
	public static class ClanUtils
	{
		/// <summary>
		/// The localized name of how a clan takes members: open, by request or private.
		/// </summary>
		public static string GetClanTypeLocalization(ClanInvitePolicy policy)
		{
			return Localization.Get("LID.Clans.Type." + policy);
		}
	}
}
