/*
 * A modal prompt asking to allow push notifications. Awake loads the PrinceBell image and shows it
 * once loaded. OK saves the allowed flag, registers for notifications and sends the metric with
 * 10; closing through the overridden Hide sends it with 20.
 */
using Sh.ResourceLoading.Icons;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI
{
	class RequestNotificationsDialog : BaseDialog
	{
		[SerializeField]
		private Image _princeBellImage;
		[SerializeField]
		private RawIconLoader _iconLoader = null;
		
		public const string NotificationsAllowedKey = "notificationsAllowed";
		
		public override bool IsModal(){return true;}
		
		protected void Awake()
		{
			_iconLoader.Load(_princeBellImage, () =>
			{
				_princeBellImage.gameObject.SetActive(true);
			}, "PrinceBell");
		}

		public override void Hide(bool immediate = false)
		{
			Statistics.SendMetric(Statistics.Metric.PushNotificationsPermissions, 1, 0, 20);
			base.Hide(immediate);
		}

		public void OnLaterClick()
		{
			Hide();
			
		}
		
		public void OnOkClick()
		{
			SharedData.Common.SaveInt(NotificationsAllowedKey, 1);
			PushNotificationsManager.RegisterForNotifications();
			Statistics.SendMetric(Statistics.Metric.PushNotificationsPermissions, 1, 0, 10);
			// This calls base.Hide, so the override's metric with 20 is not sent after the OK
			// metric.
			base.Hide();
		}
	}
}
