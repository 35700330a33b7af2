/*
 * Holds the last known unread-message count; only the nested Mutable subclass can change it, and
 * every change raises OnNewMessages with the new value.
 */
namespace Sh.Chat
{
	public class ChatNewMessagesProvider : IChatNewMessagesProvider
	{
		public class Mutable : ChatNewMessagesProvider
		{
			public virtual void SetNewMessagesCount(int newCount)
			{
				LastKnownMessagesCount = newCount;

				DispatchNewMessages();
			}

			protected void DispatchNewMessages()
			{
				if (OnNewMessages != null)
				{
					OnNewMessages(LastKnownMessagesCount);
				}
			}
		}

		public event ChatNewMessagesDelegate OnNewMessages;

		protected int LastKnownMessagesCount;

		public int GetCount()
		{
			return LastKnownMessagesCount;
		}
	}
}
