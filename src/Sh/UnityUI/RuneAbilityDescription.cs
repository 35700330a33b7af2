using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// An ability description of equipment that holds a rune: the description text (set by the
	/// caller, as for any AbilityDescription) plus the rune's icon; a click on the rune opens a
	/// RuneTooltip with the ability the rune replaced and, when allowed, the button that takes the
	/// rune out.
	/// </summary>
	public class RuneAbilityDescription : AbilityDescription
	{
		[SerializeField] private Image _runeIcon;
		[SerializeField] private Button _runeButton;

		private Rune _rune;
		private AbilityEntry _disabledAbility;
		private EquipmentDataProvider _equipmentData;
		private bool _canRemoveRune;

		public void InitWithRune(Rune rune, AbilityEntry disabledAbility, EquipmentDataProvider equipmentData, bool canRemoveRune)
		{
			_rune = rune;
			_disabledAbility = disabledAbility;
			_equipmentData = equipmentData;
			_canRemoveRune = canRemoveRune;

			if (_runeIcon != null && rune != null)
			{
				RuneTransformationGroup group = DataHelper.Runes.GetGroup(rune.GroupId);
				if (group != null && !string.IsNullOrEmpty(group.SmallIcon))
				{
					_runeIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(group.SmallIcon);
				}
			}

			if (_runeButton != null)
			{
				_runeButton.onClick.RemoveListener(OnRuneClick);
				_runeButton.onClick.AddListener(OnRuneClick);
			}
		}

		public void OnRuneClick()
		{
			if (_rune == null)
				return;
			GuiBase owner = GetComponentInParent<GuiBase>();
			Vector3 position = _runeIcon != null ? _runeIcon.transform.position : transform.position;
			RuneTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<RuneTooltip>(owner, position);
			tooltip.Init(_rune, _disabledAbility, _equipmentData, _canRemoveRune);
		}
	}
}
