using Sh.UnityUI.Dialogs.ShareToChat.Cooldown;

namespace Sh.UnityUI.Dialogs.ShareToChat
{
	/// <summary>
	/// Controller for the share-to-chat dialog.
	/// </summary>
	public interface IShareToChatDialogController
	{
		void OnShare(ServerInteraction.ChatType chatType, string message);
		string GetLocalizedTitle();
		string GetLocalizedDescription();
		ShareToChatDialogButtons GetButtonsType();

		/// <summary>
		/// Creates the cooldown controller that decides whether sharing is allowed.
		/// </summary>
		IShareToChatCooldownController CreateCooldown();
	}

	/// <summary>
	/// Which chat buttons the share dialog shows.
	/// </summary>
	public enum ShareToChatDialogButtons
	{
		/// <summary>
		/// Показывать все кнопки (пати и клан)
		/// </summary>
		All,

		/// <summary>
		/// Показывать только кнопку клана
		/// </summary>
		OnlyToClan,
	}
}
