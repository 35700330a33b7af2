namespace Sh.ServerInteraction
{
	/// <summary>
	/// Server notifications in and out: a NOTIFICATIONS response goes to the session's
	/// notifications manager, and Apply tells the server that one was handled.
	/// </summary>
	public static class NotificationCommand
	{
		public static void Process(BaseResponse data)
		{
			var response = data.GetExtension(NotificationsResponse.Cmd);
			foreach (var notification in response.NotificationsList)
			{
				Main.Instance.Session.Notifications.Process(notification);
			}
		}

		public static void Apply(int notificationId)
		{
			Main.Instance.Session.Notifications.Apply(notificationId);
		}
	}
}
