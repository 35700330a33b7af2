/*
 * Shows one game resource as its icon from the shared resource icons and its amount formatted by
 * StringUtils.FormatInt.
 */
namespace Sh.UnityUI.Dialogs.Components {
	using UI;
	using UnityEngine;
	using Settings;

	public class TravelResourcesView : MonoBehaviour {
		[SerializeField]
		private UnityEngine.UI.Image _icon;

		[SerializeField]
		private UnityEngine.UI.Text _value;

		public void Init(ResourceType type, int value) {
			this._icon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(type);
			this._value.text = StringUtils.FormatInt(value);
		}
	}
}
