/*
 * Declares notification contracts. Triggers give a storage id and a message, the controller shows
 * or removes lists of triggers, and messages raise OnComplete and report a last show time.
 */
using System;
using System.Collections.Generic;

namespace Sh.UnityUI
{
	public interface INotificationMessage
	{
		event Action OnComplete;
		int GetLastShowTime();
		void Show();
	}

	public interface INotificationMessageController
	{
		event Action OnHideNotification;
		bool IsShowingNow();
		void Show(List<INotificationMessageTrigger> triggers);
		void Remove(List<INotificationMessageTrigger> triggers);
	}

	public interface INotificationMessageTrigger
	{
		string GetNotificationMessageStorageId();
		INotificationMessage GetNotificationMessage();
	}
}
