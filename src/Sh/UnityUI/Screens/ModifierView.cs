/*
 * Shows a small battle icon for a buff or a debuff. The buff variant shows an up arrow, the debuff
 * variant shows its value as a negative percentage, and each stores its own localized tooltip
 * text. A click shows a SimpleTooltip owned by the given GUI, placed ten units up from the icon's
 * bottom centre.
 */
using System;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
	public class ModifierView : MonoBehaviour
	{
		[SerializeField] private Text _valueText;
		[SerializeField] private GameObject _arrowUp;
		private GuiBase      _tooltipOwner;
		private RectTransform _rect;
		private string _tooltipDesc;

		private void Awake()
		{
			_rect = (RectTransform) transform;
		}

		public void InitBuff(GuiBase tooltipOwner)
		{
			_tooltipOwner = tooltipOwner;
			_valueText.gameObject.SetActive(false);
			_arrowUp.SetActive(true);
			_tooltipDesc = Localization.Get("LID.Crusade.Battle.BuffTooltip");
		}

		public void InitDebuff(GuiBase tooltipOwner, float value)
		{
			_tooltipOwner = tooltipOwner;
			_arrowUp.SetActive(false);
			_valueText.gameObject.SetActive(true);
			// The fraction is shown as a rounded percent: 0.25 becomes "-25%".
			_valueText.text = String.Format("-{0}%", Mathf.RoundToInt(value * 100));
			_tooltipDesc = Localization.Get("LID.ClanWar.Battle.DebuffTooltip");
		}

		public void OnClick()
		{
			SimpleTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(_tooltipOwner, GetTooltipPosition());
			tooltip.Init(_tooltipDesc, SimpleTooltip.ArrowPointing.Up, SimpleTooltip.Background.Transparent);
		}

		private Vector3 GetTooltipPosition()
		{
			// This is the offset from the pivot to the bottom centre in normalized units, scaled
			// to the rect's size and raised 10 units. It is then scaled by the main canvas scale
			// before being added to the icon's world position.
			Vector3 result = new Vector2(0.5f, 0f) - _rect.pivot;
			result.Scale(_rect.rect.size);
			result += new Vector3(0f, 10);
			result.Scale(UIUtils.MainCanvas.transform.localScale);
			return _rect.position + result;
		}
	}
}
