/*
 * One throne room list row: Init resolves the icon key to a sprite from the shared icons and shows
 * the caller's already localized name and status text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
	public class ThroneRoomInfoItem : MonoBehaviour
	{
		[SerializeField]
		private Image _icon;

		[SerializeField]
		private Text _roomName;

		[SerializeField]
		private Text _status;

		public void Init(string roomName, string icon, string status)
		{
			_icon.sprite = Main.Instance.ResourcesManager.Icons.Get(icon);
			_roomName.text = roomName;
			_status.text = status;
		}
	}
}
