/*
 * Fills a price widget with a resource icon and an amount. A zero amount can be shown as localized
 * free-price text with the icon hidden. The text can be coloured by the configured colour for its
 * resource type, or by a not-enough colour when the resources context reports a shortfall. The
 * text width can also be refitted. The simpler Init overloads forward to the full one.
 */
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class PriceView : MonoBehaviour
	{
		[System.Serializable]
		public struct ResourceColor
		{
			public ResourceType _type;
			public Color _color;
		}

		[SerializeField]
		private ResourceColor[] _resourceColors;
		[SerializeField]
		private Image _icon;
		[SerializeField]
		private Text _valueText;
		[SerializeField]
		private GameObject _iconContainer;
		[SerializeField]
		private Color _notEnoughColor = Color.red;

		/// <summary>
		/// Uses the shared singleton resources context to decide affordability.
		/// </summary>
		public void Init(ResourceType type, int value, bool checkHasEnough = true, bool showFreePrice = true, bool usePriceSizeHack = true)
		{
			Init(LocationResourcesContext.Instance, type, value, checkHasEnough, showFreePrice, usePriceSizeHack);
		}

		/// <summary>
		/// Diamond icons are shrunk to 75%; every other resource type keeps full scale.
		/// </summary>
		public static float GetIconScale(ResourceType resourceType)
		{
			if (resourceType == ResourceType.DIAMOND)
			{
				return 0.75f;
			}
			return 1f;
		}

		public void Init(ILocationResourcesContext resourcesContext, ResourceType type, int value, bool checkHasEnough, bool showFreePrice = true, bool usePriceSizeHack = true)
		{
			// With showFreePrice off, a zero amount still shows the icon and "0".
			if (showFreePrice && value == 0)
			{
				SetIconActive(active: false);
				_valueText.text = Localization.Get("LID.FreePrice");
			}
			else
			{
				SetIconActive(active: true);
				_icon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(type);
				_icon.transform.localScale = Vector3.one * GetIconScale(type);
				_valueText.text = StringUtils.FormatInt(value);
			}
			// When this is false the text colour is left untouched and keeps whatever was set
			// earlier.
			if (checkHasEnough)
			{
				_valueText.color = (resourcesContext.HasEnoughResource(type, value) ? GetResourceColor(type) : _notEnoughColor);
			}
			// Resizes the text rect to its preferred width plus 10 units of padding, keeping the
			// height.
			if (usePriceSizeHack)
			{
				RectTransform component = _valueText.GetComponent<RectTransform>();
				component.sizeDelta = new Vector2(_valueText.preferredWidth + 10f, component.sizeDelta.y);
			}
		}

		/// <summary>
		/// Turns the affordability check off so the colour set afterwards is not overwritten. The
		/// free-price text and the width refit still use their defaults.
		/// </summary>
		public void Init(ResourceType type, int value, Color color)
		{
			Init(type, value, checkHasEnough: false);
			_valueText.color = color;
		}

		/// <summary>
		/// Sets only the icon and text. Scale, colour and width are left as they were.
		/// </summary>
		public void InitWithoutHacks(ResourceType type, int value)
		{
			InitWithString(type, StringUtils.FormatInt(value));
		}

		public void InitWithString(ResourceType type, string value)
		{
			SetIconActive(active: true);
			_icon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(type);
			_valueText.text = value;
		}

		/// <summary>
		/// A container, when assigned, is toggled instead of the icon itself.
		/// </summary>
		private void SetIconActive(bool active)
		{
			if (_iconContainer != null)
			{
				_iconContainer.SetActive(active);
			}
			else
			{
				_icon.gameObject.SetActive(active);
			}
		}

		/// <summary>
		/// Both widths are truncated to integers before they are added.
		/// </summary>
		public int GetRealWidth()
		{
			return (int)_icon.rectTransform.sizeDelta.x + (int)_valueText.preferredWidth;
		}

		/// <summary>
		/// Returns the colour of the first entry whose type matches, or white if no entry matches.
		/// </summary>
		private Color GetResourceColor(ResourceType type)
		{
			Color result = Color.white;
			ResourceColor[] resourceColors = _resourceColors;
			for (int i = 0; i < resourceColors.Length; i++)
			{
				ResourceColor resourceColor = resourceColors[i];
				if (resourceColor._type == type)
				{
					result = resourceColor._color;
					break;
				}
			}
			return result;
		}
	}
}
