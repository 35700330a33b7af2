namespace Sh.UnityUI.Dialogs.ShareToChat.Cooldown
{
	/// <summary>
	/// Контроллер, отвечающий за то, возможно ли отправить сообщение в соответствующий чат прямо сейчас,
	/// если невозможно, то какую ответную реакция выдавать.
	/// </summary>
	public interface IShareToChatCooldownController
	{
		/// <summary>
		/// Check this before sharing; when it is true, call OnShareNotAvailable.
		/// </summary>
		bool UnderCooldown(ServerInteraction.ChatType chatType);
		void OnShareNotAvailable(ServerInteraction.ChatType chatType);
		/// <summary>
		/// Call after a successful share so the cooldown starts.
		/// </summary>
		void SaveCooldownTime(ServerInteraction.ChatType chatType);
	}
}
