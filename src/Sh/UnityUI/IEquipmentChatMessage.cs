/*
 * Declares a chat message that carries an EquipmentEntry.
 */
using Sh.Chat;
using Sh.Settings;

namespace Sh.UnityUI
{
	public interface IEquipmentChatMessage : ISimpleChatMessage, IChatMessage
	{
		EquipmentEntry GetEquipment();
	}
}
