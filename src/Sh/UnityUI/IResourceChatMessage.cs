/*
 * Declares a chat message that carries a resource type and a count.
 */
using Sh.Chat;
using Sh.Settings;

namespace Sh.UnityUI
{
	public interface IResourceChatMessage : ISimpleChatMessage, IChatMessage
	{
		ResourceType GetResourceType();
		int GetCount();
	}
}
