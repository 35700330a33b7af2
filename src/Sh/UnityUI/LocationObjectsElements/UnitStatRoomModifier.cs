/*
 * Shows one stat modifier as an icon, a signed number and a colour, in either integer or
 * percentage form. Zero hides the number or shows a neutral "+0". Negative values take the warning
 * colour. Positive values are coloured according to whether a sign was requested.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace Sh.UnityUI.LocationObjectsElements
{
	public class UnitStatRoomModifier : MonoBehaviour
	{
		[SerializeField]
		private Image _icon;
		[SerializeField]
		private Text _value;
		[SerializeField]
		private Outline _outline;
		[SerializeField]
		private Sprite _timeReductionIcon;

		public void Init(Sprite sprite, int value, bool signNeeded, bool showPlusZero)
		{
			_icon.sprite = sprite;
			// At zero there is no sign or warning to show, so the method stops here and leaves the
			// outline colour unchanged.
			if (value == 0)
			{
				_value.text = (showPlusZero ? "+0" : string.Empty);
				if (showPlusZero)
				{
					_value.color = ColorUtils.Selection;
				}
				return;
			}
			_value.text = ((signNeeded && value >= 0) ? ("+" + value) : value.ToString());
			// The sign test accepts zero, but zero has already returned above, so only positive
			// values get a "+".
			_value.color = ((value > 0) ? ((!signNeeded) ? ColorUtils.Selection : ColorUtils.SelectionWithSignStat) : ColorUtils.SelectionWarning);
			// The outline is a darkened tint of the text colour, with each channel scaled by its
			// own factor.
			_outline.effectColor = new Color(_value.color.r * 0.6f, _value.color.g * 0.26f, _value.color.b * 0.06f);
		}

		public void InitForTimeReduction(float value, bool signNeeded, bool showPlusZero)
		{
			// The time-reduction icon is drawn at 80% scale. Nothing in this class restores that
			// scale afterwards.
			_icon.sprite = _timeReductionIcon;
			(_icon as Component).transform.localScale = new Vector3(0.8f, 0.8f);
			// A tolerance is used instead of exact equality, so tiny float remainders count as
			// zero.
			if (Math.Abs(value) < 0.0001f)
			{
				_value.text = (showPlusZero ? "+0" : string.Empty);
				if (showPlusZero)
				{
					_value.color = ColorUtils.Selection;
				}
				return;
			}
			// The fraction becomes a percentage with up to two decimals. For example, 0.15 gives
			// "15%" and 0.125 gives "12.5%". Because the integer digits are optional, 0.005 gives
			// ".5%".
			string text = $"{value * 100f:####.##}%";
			_value.text = ((signNeeded && value >= 0f) ? ("+" + text) : text);
			_value.color = ((value > 0f) ? ((!signNeeded) ? ColorUtils.Selection : ColorUtils.SelectionWithSignStat) : ColorUtils.SelectionWarning);
			_outline.effectColor = new Color(_value.color.r * 0.6f, _value.color.g * 0.26f, _value.color.b * 0.06f);
		}
	}
}
