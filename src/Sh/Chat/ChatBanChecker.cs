/*
 * Decides whether a chat ban is in force and, if so, shows an OK dialog with the ban text. Check
 * returns true only when it showed the dialog, so a caller can stop sending. The status is written
 * by a subclass.
 */
using Sh.ServerInteraction;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;

namespace Sh.Chat
{
	public class ChatBanChecker
	{
		protected BannedChatStatus BannedChatStatus;

		public bool Check()
		{
			if (!IsBanned())
			{
				return false;
			}
			SimpleDialog simpleDialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
			simpleDialog.InitOkDialog(Localization.Get("LID.Attention"), GetLocalizedBanMessage(), Localization.Get("LID.Ok"));
			return true;
		}


		private bool IsBanned()
		{
			// Banned when a status exists and its finish time has not passed; a finish time equal
			// to the server time still counts as banned.
			return BannedChatStatus != null && !(BannedChatStatus.BanFinishTime < GameTime.ServerTime);
		}


		private string GetLocalizedBanMessage()
		{
			if (BannedChatStatus == null)
			{
				return string.Empty;
			}
			// For the LID reason type, a non-empty Reason is used as a localization key, falling
			// back to the default ban key, and the remaining seconds formatted by
			// DateUtils.FormatSeconds(..., 3) are passed as its argument; any other type shows
			// Reason as given.
			return (BannedChatStatus.ReasonType == Sh.ServerInteraction.BanReasonType.LID) ? Localization.Get((!string.IsNullOrEmpty(BannedChatStatus.Reason) && !string.IsNullOrEmpty(BannedChatStatus.Reason)) ? BannedChatStatus.Reason : "LID.Chat.Send.Fail.Reason.Ban", DateUtils.FormatSeconds(BannedChatStatus.BanFinishTime - GameTime.ServerTime, 3)) : BannedChatStatus.Reason;
		}
	}
}
