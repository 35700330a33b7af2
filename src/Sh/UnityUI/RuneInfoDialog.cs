/*
 * Shows a rune's details and, when opened for a unit, lets the player preview the rune on that
 * unit's equipment or begin inserting it. Each Init variant places the RuneInfoView and sets up
 * the buttons; InitWithUnit also precomputes whether the restrictions merge validly and builds a
 * hidden equipment preview. Every check passes through CheckCommonRestrictions. Insertion also
 * rejects a rune that the equipment already holds. Failed checks desaturate buttons at setup, and
 * on click they show the localized reason.
 */
using System.Linq;
using Sh.Data;
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class RuneInfoDialog : BaseDialog, IDialogWithBottomContent
	{
		[Header("Prefabs")]
		[SerializeField] private RuneInfoView _runeInfoView = null;
		[SerializeField] private EquipmentInfo _equipmentInfoPrefab = null;

		[Header("Buttons")]
		[SerializeField] private Button _shareButton = null;
		[SerializeField] private Button _useButton = null;
		[SerializeField] private Button _viewButton = null;
		[SerializeField] private Button _cancelViewButton = null;
		[SerializeField] private GameObject _bottomContent = null;
		[SerializeField] private GameObject _buttonsHolder = null;
		[SerializeField] private GameObject _gradient = null;

		[Header("Containers")]
		[SerializeField] private RectTransform _left = null;
		[SerializeField] private RectTransform _leftWithoutOffset = null;
		[SerializeField] private RectTransform _center = null;
		[SerializeField] private RectTransform _centerWithoutOffset = null;
		[SerializeField] private RectTransform _right = null;
		[SerializeField] private RectTransform _rightWithoutOffset = null;
		[SerializeField] private RectTransform _customContentHolder = null;
		
		private StoredRune _rune;
		private Unit _unit;
		private ShareToChatDialogButtons _shareButtonsType;
		/// <summary>
		/// Computed once in InitWithUnit and read later by CheckCommonRestrictions.
		/// </summary>
		private bool _invalidRestrictionMerge;

		private EquipmentInfo _equipmentInfo;
		private RectTransform _equipmentContainer;

		/// <summary>
		/// Used for a bare Rune with no stored item; it hides the bottom content, share button and
		/// custom content holder, so no actions are offered.
		/// </summary>
		public void Init(Rune rune)
		{
			_runeInfoView.Init(rune);
			// The view is parented to the center first; TryChangeParent may then move it to the
			// no-offset container, with _center as the fallback.
			_runeInfoView.transform.SetParent(_center);
			_runeInfoView.GetComponent<RectTransform>().TryChangeParent(_centerWithoutOffset);
			_bottomContent.gameObject.SetActive(false);
			_shareButton.gameObject.SetActive(false);
			_customContentHolder.gameObject.SetActive(false);
		}

		/// <summary>
		/// Used for a stored rune without a unit; sharing stays, the use button is hidden, and
		/// _unit stays null, so every check fails with the ChooseUnit reason.
		/// </summary>
		public void Init(StoredRune rune, ShareToChatDialogButtons shareButtonsType)
		{
			_rune = rune;
			_shareButtonsType = shareButtonsType;
			_runeInfoView.Init(_rune.Description);
			_runeInfoView.transform.SetParent(_center);
			_runeInfoView.GetComponent<RectTransform>().TryChangeParent(_centerWithoutOffset);
			_useButton.gameObject.SetActive(false);
		}

		public void InitWithUnit(StoredRune rune, Unit unit, ShareToChatDialogButtons shareButtonsType)
		{
			_rune = rune;
			_unit = unit;
			_shareButtonsType = shareButtonsType;
			_runeInfoView.Init(_rune.Description);
			// The right-side placement leaves the left side for the equipment preview.
			_runeInfoView.transform.SetParent(_right);
			_runeInfoView.GetComponent<RectTransform>().TryChangeParent(_rightWithoutOffset);
			// This may be null; CheckValidRestrictionMerge counts null as valid, and
			// CheckCommonRestrictions reports it instead.
			var equipment = _unit.GetEquipmentContainer().FindEquipment(_rune.Description.GetGroup().EquipmentType);
			// It must be set before the checks below, because they read it through
			// CheckCommonRestrictions.
			_invalidRestrictionMerge = !CheckValidRestrictionMerge(equipment);
			string forbiddenReason;
			var canView = CheckPreviewRestrictions(out forbiddenReason);
			if (canView)
			{
				// The preview is built only when viewing is allowed; OnViewClicked repeats that
				// check before ShowEquipment uses the container.
				_equipmentInfo = Instantiate(_equipmentInfoPrefab, _left, false);
				_equipmentInfo.Init(new EquipmentInfoRunePreviewController(equipment, _rune), this);
				// The container that actually holds the preview is kept, so ShowEquipment toggles
				// and animates the right one.
				_equipmentContainer = _equipmentInfo.GetComponent<RectTransform>().TryChangeParent(_leftWithoutOffset) ? _leftWithoutOffset : _left;
				_equipmentContainer.gameObject.SetActive(false);
			}

			var canInsert = CheckInsertionRestrictions(out forbiddenReason);
			if (!canInsert)
			{
				// OnUseClicked repeats this check and shows the reason if it fails.
				_useButton.gameObject.SetDesaturated(true);
			}
			
			if (!canView)
			{
				_viewButton.gameObject.SetDesaturated(true);
			}
		}

		/// <summary>
		/// Swaps the view and cancel buttons and toggles the preview; the animation plays only when
		/// showing.
		/// </summary>
		private void ShowEquipment(bool show)
		{
			_viewButton.gameObject.SetActive(!show);
			_cancelViewButton.gameObject.SetActive(show);
			_equipmentContainer.gameObject.SetActive(show);
			if (show)
			{
				_equipmentContainer.GetComponent<GuiAnimation>().AnimateShow();
			}
		}

		/// <summary>
		/// Replaces the action buttons with caller-supplied content in the bottom area and turns on
		/// the gradient.
		/// </summary>
		public void SetCustomContent(Transform content)
		{
			_gradient.SetActive(true);
			_buttonsHolder.SetActive(false);
			_bottomContent.gameObject.SetActive(true);
			_customContentHolder.gameObject.SetActive(true);
			content.SetParent(_customContentHolder, false);
		}

		public void OnShareClicked()
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<Sh.UnityUI.Dialogs.ShareToChat.ShareToChatDialog>();
			dialog.Init(new ShareRuneController(_rune.Description, _shareButtonsType));
		}

		public void OnUseClicked()
		{
			string forbiddenReason;
			if (!CheckInsertionRestrictions(out forbiddenReason))
			{
				Main.Instance.GuiManager.ShowMessage(forbiddenReason);
				return;
			}

			// The confirmation dialog takes over; when it closes, OnConfirmationClosed raises the
			// unit's items-changed event.
			var dialog = Main.Instance.GuiManager.ShowDialog<ConfirmRuneInsertionDialog>();
			dialog.Init(_rune, _unit);
			dialog.AddCloseCallback(OnConfirmationClosed);
			
			Hide(true);
		}

		public void OnViewClicked()
		{
			string forbiddenReason;
			if (!CheckPreviewRestrictions(out forbiddenReason))
			{
				Main.Instance.GuiManager.ShowMessage(forbiddenReason);
				return;
			}
			
			ShowEquipment(true);
		}
		
		public void OnCancelViewClicked()
		{
			ShowEquipment(false);
		}

		/// <summary>
		/// Adds one rule to the common checks: the rune must not already be in the equipment.
		/// GetEquipment is used here only after the common check has confirmed that FindEquipment
		/// finds the equipment.
		/// </summary>
		private bool CheckInsertionRestrictions(out string forbiddenReason)
		{
			if (!CheckCommonRestrictions(out forbiddenReason))
			{
				return false;
			}
			
			var group = _rune.Description.GetGroup();
			var equipment = _unit.GetEquipmentContainer().GetEquipment(group.EquipmentType);

			// For example, an entry with RuneId 42 and a rune item id of 42 gives the
			// SameRuneInserted message.
			if (equipment.EquipmentEntry.HasRuneId && equipment.EquipmentEntry.RuneId == _rune.GetItemId())
			{
				forbiddenReason = Localization.Get("LID.Runes.Info.SameRuneInserted");
				return false;
			}

			// Success returns null here, while the common check alone returns string.Empty.
			forbiddenReason = null;
			return true;
		}

		/// <summary>
		/// Missing equipment or a missing entry counts as valid. Otherwise the equipment's
		/// restrictions are merged with the rune's unit stat restrictions, and only the first
		/// required and first negated UNIT_STAT restriction are compared.
		/// </summary>
		private bool CheckValidRestrictionMerge(UnitEquipment equipment)
		{
			if (equipment == null || equipment.EquipmentEntry == null)
			{
				return true;
			}
			
			var restrictions = equipment.EquipmentEntry.RestrictionsList.MergeWithRuneUnitStatRestrictions(_rune.GetItemId());
			if (restrictions.Count > 1)
			{
				var requiredValueRestriction = restrictions.FirstOrDefault(r =>r.Type == Restriction.Types.Type.UNIT_STAT && !r.Negate);
				var forbiddenValueRestriction = restrictions.FirstOrDefault(r =>r.Type == Restriction.Types.Type.UNIT_STAT && r.Negate);
				if (requiredValueRestriction != null && forbiddenValueRestriction != null)
				{
					// For example, a required value of 5 with a negated value of 3 gives 5 >= 3,
					// so the merge is invalid; values of 2 and 3 pass.
					if(requiredValueRestriction.GetExtension(UnitStatRestriction.Ext).RequiredValue >= forbiddenValueRestriction.GetExtension(UnitStatRestriction.Ext).RequiredValue)
					{
						return false;
					}
				}
			}

			return true;
		}
		
		/// <summary>
		/// Previewing needs only the common checks, not the same-rune rule.
		/// </summary>
		private bool CheckPreviewRestrictions(out string forbiddenReason)
		{
			return CheckCommonRestrictions(out forbiddenReason);
		}
		
		/// <summary>
		/// The checks run in order, and the first failure sets the reason: no unit, no equipment of
		/// the group's type, a different battle class, no ability parameters, no transformation
		/// from those abilities, or an invalid restriction merge.
		/// </summary>
		private bool CheckCommonRestrictions(out string forbiddenReason)
		{
			if (_unit == null)
			{
				forbiddenReason = Localization.Get("LID.Runes.Info.ChooseUnit");
				return false;
			}
			
			var group = _rune.Description.GetGroup();
			var equipment =_unit.GetEquipmentContainer().FindEquipment(group.EquipmentType);
			if (equipment == null)
			{
				forbiddenReason = group.EquipmentType == EquipmentType.WEAPON_EQUIPMENT
					? Localization.Get("LID.Runes.Info.NoWeapon")
					: Localization.Get("LID.Runes.Info.NoArmor");
				return false;
			}
			
			if (!equipment.IsSameBattleClass(group.BattleClass))
			{
				forbiddenReason = group.EquipmentType == EquipmentType.WEAPON_EQUIPMENT
					? Localization.Get("LID.Runes.Info.IncompatibleWeapon")
					: Localization.Get("LID.Runes.Info.IncompatibleArmor");
				return false;
			}

			// Collects the ability ids from the equipment's ABILITY_PARAMETER entries; the rune
			// fits only if one of its group's transformations starts from one of them.
			var abilities = equipment.EquipmentEntry.ParametersList
				.Where(a => a.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER)
				.Select(a => a.GetExtension(AbilityParameterEntry.Ext).AbilityEntry.AbilityId).ToList();
			if (abilities.Count == 0)
			{
				forbiddenReason = Localization.Get("LID.Runes.Info.NoAbility");
				return false;
			}
			
			if (!group.TransformationsList.Any(t => abilities.Contains(t.From)))
			{
				// This case is logged as an error, but the player sees the same incompatibility
				// message as for a battle class mismatch.
				Sh.Utils.Log.Logger.Error($"Rune {_rune.GetItemId()} does not have transformation for equipment {equipment.Equipment.Id}");
				forbiddenReason = group.EquipmentType == EquipmentType.WEAPON_EQUIPMENT
					? Localization.Get("LID.Runes.Info.IncompatibleWeapon")
					: Localization.Get("LID.Runes.Info.IncompatibleArmor");
				return false;
			}

			if (_invalidRestrictionMerge)
			{
				forbiddenReason = Localization.Get("LID.Runes.Info.IncompatibleRestrictions");
				return false;
			}

			forbiddenReason = string.Empty;
			return true;
		}

		private void OnConfirmationClosed()
		{
			// The unit is null after the Init variants that take no unit.
			if (_unit != null)
			{
				_unit.GetEquipmentContainer().OnItemsChanged.Call();
			}
		}
	}
}
