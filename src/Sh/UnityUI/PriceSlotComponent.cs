using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// One price: the resource's icon and the amount, tinted by the caller (e.g. when the player
	/// cannot afford it).
	/// </summary>
	public class PriceSlotComponent : MonoBehaviour
	{
		[SerializeField] private Image _icon;
		[SerializeField] private Text _value;

		public void Init(ResourceType type, int value, Color color)
		{
			if (_icon != null)
				_icon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetQuantityResourceSprite(type);
			if (_value != null)
			{
				_value.text = StringUtils.FormatInt(value);
				_value.color = color;
			}
		}
	}
}
