/*
 * Declares a chat message that carries an EquipmentView.
 */
using Sh.Chat;
using Sh.Settings;

namespace Sh.UnityUI
{
	public interface IEquipmentViewChatMessage : ISimpleChatMessage, IChatMessage
	{
		EquipmentView GetEquipmentView();
	}
}
