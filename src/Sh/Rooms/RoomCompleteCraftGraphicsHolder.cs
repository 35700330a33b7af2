/*
 * Shows a craft icon either loaded by name through RawIconLoader, with a throbber visible until
 * the load callback fires, or assigned directly from a sprite.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.Rooms
{
	public class RoomCompleteCraftGraphicsHolder : MonoBehaviour
	{
		[SerializeField]
		private Image _icon;

		[SerializeField]
		private GameObject _throbber;

		public void SetIcon(string iconName)
		{
			// The image stays hidden behind the throbber until the loader's completion callback
			// swaps them back.
			this._icon.gameObject.SetActive(false);
			this._throbber.SetActive(true);
			RawIconLoader
				.GetOrCreate(this._icon.gameObject)
				.Load(
					this._icon, 
					delegate ()
					{
						this._icon.gameObject.SetActive(true);
						this._throbber.SetActive(false);
					}, 
					iconName);
		}

		/// <summary>
		/// Skips the loader and shows the sprite at once.
		/// </summary>
		public void SetIcon(Sprite sprite)
		{
			_icon.sprite = sprite;
			this._icon.gameObject.SetActive(true);
			this._throbber.SetActive(false);
		}
	}
}
