/*
 * Lets the player switch push notification types on or off, and reports changes when the dialog
 * closes. Start copies the manager's disabled set into a local HashSet and builds one toggle per
 * visible type; types in a group share a single toggle. Toggle changes edit only the local set,
 * applying to every type in the clicked type's group. Hide compares the two sets and, only if they
 * differ, stores the local one and sends the disabled type ids to the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI
{
	public class NotificationsSettingsDialog : BaseDialog
	{
		[SerializeField] private GameObject _notificationTogglePrefab;
		[SerializeField] private Transform _content;
		
		private HashSet<PushNotificationType> _disabledNotifications;
		
		private void Start()
		{
			_disabledNotifications = new HashSet<PushNotificationType>(PushNotificationsManager.DisabledNotifications);
			var groups = new HashSet<int>();
			foreach (var psh in DataHelper.PushNotifications.All())
			{
				// A type is skipped only when the hide flag is present and also true.
				if(psh.HasHideInSettings && psh.HideInSettings) continue;
				if (psh.HasGroupId)
				{
					// Only the first type seen in each group gets a toggle; for example, types A
					// and B in group 3 produce one toggle, bound to A.
					if (groups.Contains(psh.GroupId)) continue;
					groups.Add(psh.GroupId);
				}
				
				// The type is copied into a local so each listener captures this iteration's
				// value.
				var notificationType = psh.Type;
				var go = Instantiate(_notificationTogglePrefab);
				var toggle = go.GetComponent<Toggle>();
				toggle.isOn = !PushNotificationsManager.DisabledNotifications.Contains(notificationType);
				toggle.onValueChanged.AddListener((value) => {OnItemClicked(notificationType, value);});
				go.GetComponent<NotificationToggleItem>().Init(Localization.Get(string.IsNullOrEmpty(psh.TitleInSettings) ? psh.Title : psh.TitleInSettings));
				go.transform.SetParent(_content, false);
			}
		}

		public void OnItemClicked(PushNotificationType type, bool itemEnabled)
		{
			var notificationType = DataHelper.PushNotifications.Get(type);
			if (notificationType == null) return;
			if (!notificationType.HasGroupId)
			{
				SwitchNotificationState(type, itemEnabled);
				return;
			}

			// The clicked type stands for its whole group, so every type with the same GroupId
			// gets the same state.
			foreach (var psh in DataHelper.PushNotifications.All())
			{
				if(!psh.HasGroupId || psh.GroupId != notificationType.GroupId) continue;
				SwitchNotificationState(psh.Type, itemEnabled);
			}

		}

		private void SwitchNotificationState(PushNotificationType type, bool itemEnabled)
		{
			if (itemEnabled)
			{
				_disabledNotifications.Remove(type);
				return;
			}
			_disabledNotifications.Add(type);
		}
		
		public override void Hide(bool immediate = false)
		{
			// Different counts prove a change; with equal counts, a change means some locally
			// disabled type is missing from the manager's set.
			var sendRequest = PushNotificationsManager.DisabledNotifications.Count != _disabledNotifications.Count;

			if (!sendRequest)
			{
				sendRequest = _disabledNotifications.Any(item => !PushNotificationsManager.DisabledNotifications.Contains(item));
			}

			if (sendRequest)
			{
				// The enum values are cast to their int ids for the command.
				var list = _disabledNotifications.Cast<int>().ToList();
				PushNotificationsManager.DisabledNotifications = _disabledNotifications;
				PushNotificationSettingsCommand.Send(list, PushNotificationsManager.IosPermissionGranted);
			}
			
			base.Hide(immediate);
		}
	}
}
