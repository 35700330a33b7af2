/*
 * Shows a full-screen click catcher and sends its pointer clicks to a callback. The callback
 * replaces any earlier listener, and the EventTrigger must already have a PointerClick entry.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sh.UnityUI
{
	public class CrusadeManagementClickInterceptor : MonoBehaviour
	{
		[SerializeField]
		private EventTrigger _eventTrigger;

		public void Activate(Action<BaseEventData> callback)
		{
			gameObject.SetActive(true);

			var entry = _eventTrigger.triggers.First(t => t.eventID == EventTriggerType.PointerClick);
			entry.callback.RemoveAllListeners();
			entry.callback.AddListener(callback.Invoke);
		}

		public void Deactivate()
		{
			gameObject.SetActive(false);
		}
	}
}
