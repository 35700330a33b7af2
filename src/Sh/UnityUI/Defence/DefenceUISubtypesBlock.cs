/*
 * Drives the arsenal panel for one defence type: a list of subtype slots with a detail area for
 * the selected subtype, plus a separate list of defence type buttons. Init rebuilds the slots from
 * the type's subtypes and then calls Select. Select subscribes to the chosen subtype and refreshes
 * its name, description, apply controls, slot highlights and model view. Upgrade start and
 * completion on the type re-run Init with the same type and selection, and SetUpgradeState
 * switches between normal and upgrade display. Clear must run before the block is dropped or
 * retargeted so that no handlers stay attached to old records.
 */
using Sh.Defence;
using Sh.ServerInteraction.OfflineMode.Generators;
using Sh.Settings;
using Sh.UI;
using Sh.Utils.Log;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Defence
{
	/// <summary>
	/// This is a plain serializable class, not a component: the inspector of its owner fills its
	/// fields, and its methods run only when that owner calls them.
	/// </summary>
	[Serializable]
	public class DefenceUISubtypesBlock
	{
		[SerializeField] private Material _normalButtonMaterial;
		[SerializeField] private Material _disabledButtonMaterial;

		[SerializeField] private GameObject _unavaliableRoot;

		[SerializeField] private GameObject _availableRoot;

		[SerializeField] private Text _unavailableText;

		[SerializeField] private DefenceSubtypeSlot _prefab;
		[SerializeField] private Transform _parent;

		[SerializeField] private Text _name;
		[SerializeField] private AbilityDescription _description;

		[SerializeField] private Button _applyButton;
		[SerializeField] private Text _cannotApplyRestrictions;

		[SerializeField] private GameObject _appliedText;

		[SerializeField] private DefenceUIModelRenderer _modelRenderer;

		private ArsenalRoom _room;
		/// <summary>
		/// Holds the subtype whose events are currently subscribed; only Select replaces it and
		/// ClearSelectedSubtype resets it.
		/// </summary>
		private IDefenceSubtypeRecord _selectedSubtype;
		private IDefenceTypeRecord _defenceType;

		/// <summary>
		/// When true, the apply controls and the applied label are hidden, slots show upgrade
		/// arrows and the description uses the upgrade layout.
		/// </summary>
		private bool _upgradeState = false;

		public IDefenceSubtypeRecord SelectedSubtype => _selectedSubtype;

		public void SetAvailable()
		{
			_availableRoot.SetActive(true);
			_unavaliableRoot.SetActive(false);
		}

		/// <summary>
		/// Shows the reason in place of the available area; the model view shows subTypeToShow when
		/// one is given and is hidden on null.
		/// </summary>
		public void SetUnavailable(string reason, IDefenceSubtypeRecord subTypeToShow)
		{
			_availableRoot.SetActive(false);
			_unavaliableRoot.SetActive(true);

			_unavailableText.text = reason;
			if (subTypeToShow != null)
			{
				_modelRenderer.Render(subTypeToShow);
			}
			else
			{
				_modelRenderer.Hide();
			}
		}

		public void Select(IDefenceSubtypeRecord subType)
		{
			// Unsubscribes the previous subtype first, so selecting the same record again leaves
			// exactly one subscription per event.
			ClearSelectedSubtype();

			// subType must not be null, since its events and Data are read right away.
			_selectedSubtype = subType;
			_selectedSubtype.OnAppliedStateChanged += OnSelectedSubtypeAppliedStateChanged;
			_selectedSubtype.OnUpgrade += OnSelectedSubtypeUpgraded;

			_name.text = Localization.Get(subType.Data.Name);
			RefreshDescription();
			RefreshAppliedState();

			// select button

			for (int i = 0; i < _parent.childCount; i++)
			{
				// Every child of _parent is expected to carry a DefenceSubtypeSlot, and exactly
				// the slot whose SubtypeId matches is highlighted.
				DefenceSubtypeSlot slot = _parent.GetChild(i).GetComponent<DefenceSubtypeSlot>();
				slot.SetSelected(slot.SubtypeId == subType.Id);
			}

			// update model ui
			_modelRenderer.Render(subType);
		}

		private void RefreshDescription()
		{
			if (_selectedSubtype == null)
			{
				return;
			}

			// Builds a description entry for the subtype's ability at its grade with the Random
			// generator strategy; an unknown ability id only logs an error and leaves the
			// description as it was.
			var ability = DataHelper.AbilityData.GetAbilityById(_selectedSubtype.Data.AbilityId);
			if (ability != null)
			{
				var entry = OfflineDataGenerator.GenerateAbilityEntry(ability, _selectedSubtype.Grade, GeneratorStrategy.Random);
				if (_upgradeState)
				{
					_description.InitForUpgrade(entry, _selectedSubtype.Grade);
				}
				else
				{
					_description.InitAndUseAbilityInsteadOfEntry(entry, _selectedSubtype.Grade);
				}
			}
			else
			{
				Sh.Utils.Log.Logger.Error($"DefenceUISubtypesBlock RefreshDescription no ability {_selectedSubtype.Data.AbilityId}");
			}
		}

		/// <summary>
		/// A grade change alters both the description and the rendered model, so both are
		/// refreshed.
		/// </summary>
		private void OnSelectedSubtypeUpgraded()
		{
			RefreshDescription();
			_modelRenderer.Render(_selectedSubtype);
		}

		public void Init(IDefenceTypeRecord defenceType, ArsenalRoom room, IDefenceSubtypeRecord subtypeToSelect)
		{
			// Clear detaches from the previous type and subtype, but the arguments were evaluated
			// before it ran, so a call from OnTypeUpgradeChanged still receives the old type and
			// selection.
			Clear();

			_room = room;

			_defenceType = defenceType;
			_defenceType.UpgradeState.OnUpgradeComplete += OnTypeUpgradeChanged;
			_defenceType.UpgradeState.OnUpgradeStart += OnTypeUpgradeChanged;

			List<DefenceSubtypeSlot.Data> datas = new List<DefenceSubtypeSlot.Data>();
			foreach (var item in defenceType.GetSybTypes())
			{
				//Add all subtypes to popup
				datas.Add(new DefenceSubtypeSlot.Data(room, item, OnSubtypeClick));
			}

			// Subtypes for which CheckApplyRestrictions returns true come first, then ascending
			// Id. For example, an applicable Id 7 precedes a blocked Id 2, and two applicable Ids
			// 3 and 5 stay in the order 3, 5.
			datas.Sort((a, b) =>
				{
					bool hasRestrictionsA = a.DefenceSubtype.CheckApplyRestrictions(out string unusedString);
					bool hasRestrictionsB = b.DefenceSubtype.CheckApplyRestrictions(out unusedString);
					if (hasRestrictionsA != hasRestrictionsB)
					{
						return hasRestrictionsA ? -1 : 1;
					}
					return a.DefenceSubtype.Id - b.DefenceSubtype.Id;
				});

			UIUtils.DestroyChildren(_parent);

			foreach (var item in datas)
			{
				DefenceSubtypeSlot slot = GameObject.Instantiate<DefenceSubtypeSlot>(_prefab);
				slot.Init(item);
				// New slots take the current upgrade mode, so a rebuild during upgrade display
				// keeps the arrows.
				slot.EnableUpgradeArrow(_upgradeState);
				slot.transform.SetParent(_parent, false);
			}

			Select(subtypeToSelect);
		}

		private void OnSubtypeClick(IDefenceSubtypeRecord subtype)
		{
			Select(subtype);
		}

		private void ClearDefenceType()
		{
			if (_defenceType != null)
			{
				_defenceType.UpgradeState.OnUpgradeComplete -= OnTypeUpgradeChanged;
				_defenceType.UpgradeState.OnUpgradeStart -= OnTypeUpgradeChanged;
				_defenceType = null;
			}
		}

		private void ClearSelectedSubtype()
		{
			if (_selectedSubtype != null)
			{
				_selectedSubtype.OnAppliedStateChanged -= OnSelectedSubtypeAppliedStateChanged;
				_selectedSubtype.OnUpgrade -= OnSelectedSubtypeUpgraded;
				_selectedSubtype = null;
			}
		}

		private void OnSelectedSubtypeAppliedStateChanged()
		{
			RefreshAppliedState();
		}

		private void RefreshAppliedState()
		{
			if (_selectedSubtype == null)
			{
				return;
			}
			// The applied label shows only outside upgrade display and only for the applied
			// subtype.
			_appliedText.SetActive(!_upgradeState && _selectedSubtype.IsApplied);
			string cannotApplyReason;
			bool canApply;
			// While the type is upgrading, applying is blocked with a fixed message whatever the
			// subtype's own restrictions are.
			if (_selectedSubtype.Type.UpgradeState.IsUpgrading())
			{
				canApply = false;
				cannotApplyReason = Localization.Get("LID.Arsenal.Messages.FinishDefenceUpgradeBeforeSelection");
			}
			else
			{
				canApply = _selectedSubtype.CheckApplyRestrictions(out cannotApplyReason);
			}

			// A button that cannot apply stays visible but gets the disabled material. For
			// example, outside upgrade display with a subtype that is not applied and a type that
			// is upgrading, the button shows greyed with the finish-upgrade message below it.
			_applyButton.gameObject.SetActive(!_upgradeState && !_selectedSubtype.IsApplied);
			_applyButton.GetComponent<Image>().material = canApply ? _normalButtonMaterial : _disabledButtonMaterial;

			_cannotApplyRestrictions.gameObject.SetActive(!canApply && !_selectedSubtype.IsApplied && !_upgradeState);
			// The reason text is set even while hidden; when the check passes it holds whatever
			// CheckApplyRestrictions wrote.
			_cannotApplyRestrictions.text = cannotApplyReason;
		}

		/// <summary>
		/// Fires on the type's upgrade start and completion, rebuilding the slots and re-selecting
		/// the current subtype.
		/// </summary>
		private void OnTypeUpgradeChanged()
		{
			Init(_defenceType, _room, _selectedSubtype);
		}

		public void Clear()
		{
			ClearDefenceType();
			ClearSelectedSubtype();
		}

		/// <summary>
		/// Updates the existing controls in place without rebuilding or resorting the slots.
		/// </summary>
		public void SetUpgradeState(bool value)
		{
			_upgradeState = value;
			RefreshAppliedState();
			for (int i = 0; i < _parent.childCount; i++)
			{
				DefenceSubtypeSlot slot = _parent.GetChild(i).GetComponent<DefenceSubtypeSlot>();
				slot.EnableUpgradeArrow(_upgradeState);
			}
			RefreshDescription();
		}
	}

	[Serializable]
	public class DefenceUITypeButtons
	{
		[SerializeField] private DefenceTypeButton _prefab;
		[SerializeField] private Transform _parent;

		/// <summary>
		/// Orders unlocked types first, then by the ArsenalRoomGrade of the first grade entry, then
		/// by Id. For example, two unlocked types with grades 2 and 5 give 2 - 5 = -3, so grade 2
		/// comes first. GradesList must have at least one entry.
		/// </summary>
		public static int Sort(DefenceType a, bool aIsUnlocked, DefenceType b, bool bIsUnlocked)
		{
			if (aIsUnlocked != bIsUnlocked)
			{
				return aIsUnlocked ? -1 : 1;
			}
			int aLevel = a.GradesList[0].ArsenalRoomGrade;
			int bLevel = b.GradesList[0].ArsenalRoomGrade;
			if (aLevel != bLevel)
			{
				return aLevel - bLevel;
			}
			return a.Id - b.Id;
		}

		public void Init(ArsenalRoom room, Action<int> selectCallback)
		{
			List<DefenceTypeButton.Data> datas = new List<DefenceTypeButton.Data>();
			foreach (var item in room.GetDefenceTypes())
			{
				datas.Add(new DefenceTypeButton.Data(room, item, selectCallback));
			}

			datas.Sort((a, b) => Sort(a.Type.Data, a.Type.IsUnlocked().Available, b.Type.Data, b.Type.IsUnlocked().Available));

			UIUtils.DestroyChildren(_parent);

			foreach (var item in datas)
			{
				DefenceTypeButton button = GameObject.Instantiate<DefenceTypeButton>(_prefab);
				button.Init(item);

				button.transform.SetParent(_parent, false);
			}
		}

		/// <summary>
		/// Highlights the button whose TypeId equals typeId; if none match, all end up unselected.
		/// </summary>
		public void DisplaySelected(int typeId)
		{
			for (int i = 0; i < _parent.childCount; i++)
			{
				Transform t = _parent.GetChild(i);
				DefenceTypeButton button = t.GetComponent<DefenceTypeButton>();
				button.SetSelected(button.TypeId == typeId);
			}
		}

		public int GetFirstDefenceType()
		{
			// With no buttons it logs an error and returns 0 as the type id; otherwise child 0 is
			// the first type in Init's sort order.
			if (_parent.childCount == 0)
			{
				Sh.Utils.Log.Logger.Error("GetFirstDefenceType");
				return 0;
			}

			return _parent.GetChild(0).GetComponent<DefenceTypeButton>().TypeId;
		}
	}
}
