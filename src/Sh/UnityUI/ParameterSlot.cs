/*
 * Shows a named parameter as an icon followed by "name: value". The value is colored, and an up or
 * down arrow is placed after the text when ShowDifference marks a change. Each Init overload
 * stores the name and value and then calls SetText, which rebuilds the whole label and its layout.
 * ShowDifference stores the new type and runs SetText again, so it depends on Init having set the
 * name and value first.
 */
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class ParameterSlot : MonoBehaviour
	{
		[SerializeField] private Image _icon;
		[SerializeField] private Text _parameter;
		[SerializeField] private Image _upSprite;
		[SerializeField] private Image _downSprite;
		[SerializeField] private SpriteStorage _icons;

		private string _value;
		private string _name;
		private DifferenceType _type;
		private bool _fromUnit;

		private static readonly string _downParameterColor = "#FE462E";
		private static readonly string _upParameterColor = "#37F54D";
		private static readonly string _defaultParameterColor = "#FAF31EFF";

		public void Init(string iconName, string name, string value, bool fromUnit)
		{
			if (!string.IsNullOrEmpty(iconName))
			{
				_icon.sprite = _icons.GetSprite(iconName);
			}

			_fromUnit = fromUnit;
			_name = name;
			_value = value;
            
			// This text is replaced at once by SetText, which writes the full "name: value"
			// string.
			_parameter.text = value;
			SetText();
		}

		public void Init(Sprite sprite, string name, string value)
		{
			// The sprite overload always counts as coming from a unit, so it never switches the
			// label to overflow mode.
			_fromUnit = true;
			
			_icon.sprite = sprite;
			_name = name;
			_value = value;
            
			_parameter.text = value;
			
			SetText();
		}

		private void SetText()
		{
			_parameter.text = _name;
			_parameter.text += ": ";
			var parameterValue = string.Empty;
			if (!_fromUnit)
			{
				// For parameters not from a unit, the text may run past the label's width, and
				// vertical overflow is cut off.
				_parameter.horizontalOverflow = HorizontalWrapMode.Overflow;
				_parameter.verticalOverflow = VerticalWrapMode.Truncate;
			}
																			
			Image parameterImage = null;
			switch (_type)
			{
				case DifferenceType.Down:
					parameterImage = _downSprite;
					parameterValue = $"<color={_downParameterColor}>{_value}</color>";
					break;

				case DifferenceType.Up:
					parameterImage = _upSprite;
					parameterValue = $"<color={_upParameterColor}>{_value}</color>";
					break;

				case DifferenceType.None:
					parameterValue = $"<color={_defaultParameterColor}>{_value}</color>";
					break;
                
				// An unrecognized type logs an error and leaves the value empty, so only "name: "
				// is shown and no arrow is placed.
				default:
					Sh.Utils.Log.Logger.Error("unknown difference type " + _type);
					break;
			}

			_parameter.text += parameterValue;
			var parameterRect = _parameter.rectTransform;
			// The text starts 10 units to the right of the icon's right edge. For example, an icon
			// at x 0 with width 40 puts the label at x 50.
			parameterRect.anchoredPosition = new Vector2(_icon.rectTransform.anchoredPosition.x +
			                                              _icon.rectTransform.sizeDelta.x + 10f,
				0f);	

			if (parameterImage == null)
			{
				return;
			}
			
			parameterImage.gameObject.SetActive(true);
			var itemRectTransform = parameterImage.GetComponent<RectTransform>();
			// The arrow's x is the label's x plus the text's preferred width plus 10, minus the
			// arrow's width. For example, 50 + 120 + 10 − 20 = 160.
			itemRectTransform.anchoredPosition = new Vector2(parameterRect.anchoredPosition.x +
			                                                 _parameter.preferredWidth + 10f -
			                                                 itemRectTransform.sizeDelta.x,
				itemRectTransform.anchoredPosition.y);	
		}

		internal void ShowDifference(DifferenceType type)
		{
			_type = type;
			SetText();
		}
	}
}
