/*
 * Stores the incoming unread count only while the session's clan filter enables clan-war
 * notifications, otherwise zero, and always dispatches the stored value.
 */
namespace Sh.Chat
{
    public class ClanWarChatNewMessagesProvider : ChatNewMessagesProvider.Mutable
    {
        public override void SetNewMessagesCount(int newCount)
        {
            LastKnownMessagesCount = Main.Instance.Session.Chat.GetClanFilter().IsClanWarNewMessagesEnabled() 
                                        ? newCount 
                                        : 0;

            DispatchNewMessages();
        }
    }
}
