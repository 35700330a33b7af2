/*
 * Serves every equipment info sub-controller from one object for a stored item, so each
 * Get…Controller returns this. The data comes from an EquipmentDataProvider built from the item
 * and the optional unit. The alternative item is used only to compare main stats. The restriction
 * getters read a list that starts empty and is filled only by Rebuild. The button answers depend
 * on short mode, the share flag and whether Price is set; change, use and remove never show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.Settings;
using Sh.Storage;
using Sh.UI;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.Units;
using Sh.Units.Stats;
using UnityEngine;

namespace Sh.UnityUI
{
	/// <summary>
	/// The equipment info of one stored item, optionally compared with an alternative item (the
	/// one the unit wears in that slot) and checked against the unit that would wear it. One
	/// object serves every area of the view. Buttons: share unless in short mode, disenchant for
	/// an item the player owns, purchase for a shop good.
	/// </summary>
	public class StoredEquipmentInfoController : IEquipmentInfoController, IEquipmentMainStatController, IEquipmentStatsController,
		IEquipmentRestrictionsController, IEquipmentAbilityController, IEquipmentButtonsController, IEquipmentGemstonesStatsController
	{
		private readonly EquipmentDataProvider _data;
		private readonly StoredEquipment _alternative;
		private readonly bool _showShareButton;
		private readonly bool _isShortMode;
		/// <summary>
		/// The list starts empty, so IsRootVisible is false until Rebuild runs. GetStat and
		/// GetFormattedStatValue index into the list, which fails while it is empty.
		/// </summary>
		private List<RestrictionUnitStat> _restrictions = new List<RestrictionUnitStat>();

		public StoredEquipmentInfoController(StoredEquipment equipment, Unit unit, StoredEquipment alternative, bool showShareButton, bool isShortMode)
		{
			_data = new EquipmentDataProvider(equipment, unit);
			_alternative = alternative;
			_showShareButton = showShareButton;
			_isShortMode = isShortMode;
		}

		/// <summary>
		/// Set for a shop good: the purchase button shows with this price.
		/// </summary>
		public ResourcesCollection Price { get; set; }

		public EquipmentDataProvider GetData() => _data;

		public void InitSlot(InventoryItem slot)
		{
			slot.SetSlot(_data.ActualEquipment, false);
			slot.SetInteractable(false);
		}

		public string GetLocalizedName() => _data.ActualEquipment.GetName();

		public IEquipmentMainStatController GetMainStatController() => this;

		public IEquipmentStatsController GetStatsController() => this;

		/// <summary>
		/// This is the only virtual getter, so a subclass can supply a different restrictions
		/// controller while every other area stays this object.
		/// </summary>
		public virtual IEquipmentRestrictionsController GetRestrictionsController() => this;

		public IEquipmentAbilityController GetAbilitiesController() => this;

		public IEquipmentButtonsController GetButtonsController() => this;

		public IEquipmentGemstonesStatsController GetGemstonesController() => this;

		public void AfterInit(EquipmentInfo equipmentInfo)
		{
		}

		#region main stat

		public IMainStat GetMainStat() => _data.MainStat;

		/// <summary>
		/// This is an explicit implementation, because IEquipmentInfoController also has
		/// GetLocalizedName. This one returns the label of the main stat type, looked up by the
		/// type appended to the localisation key.
		/// </summary>
		string IEquipmentMainStatController.GetLocalizedName() => Localization.Get("LID.EquipmentInfo.MainStat." + _data.MainStat.Type);

		/// <summary>
		/// The value is rounded to a whole number before formatting; for example, 12.6 shows as 13.
		/// </summary>
		public string GetFormattedValue() => StringUtils.FormatInt(Mathf.RoundToInt(_data.MainStat.GetValue()));

		public bool IsDifferenceVisible() => _alternative != null && GetDifferenceType() != DifferenceType.None;

		public DifferenceType GetDifferenceType()
		{
			// A difference is shown only when the alternative's main stat has the same type;
			// otherwise it counts as None.
			if (_alternative == null || _alternative.GetMainStat().Type != _data.MainStat.Type)
			{
				return DifferenceType.None;
			}
			return Compare(_data.MainStat.GetValue(), _alternative.GetMainStat().GetValue());
		}

		public void CustomizeView(EquipmentMainStatView view)
		{
		}

		public void ClickHandler(EquipmentMainStatView view)
		{
		}

		#endregion

		#region stats

		public IList<ParameterSlot> GetBattleParameters(Func<ParameterSlot> factoryMethod) => BuildStats(UnitStatsHelper.GetBattleParametersList(), factoryMethod);

		public IList<ParameterSlot> GetClassesParameters(Func<ParameterSlot> factoryMethod) => BuildStats(UnitStatsHelper.GetClassesList(), factoryMethod);

		/// <summary>
		/// One row for each stat that the item modifies: flat and relative parts apart, e.g.
		/// "+7.5 +10%".
		/// </summary>
		private IList<ParameterSlot> BuildStats(IList<UnitStat> stats, Func<ParameterSlot> factoryMethod)
		{
			var slots = new List<ParameterSlot>();
			foreach (UnitStat stat in stats)
			{
				// The flat and relative modifiers of the entry's parameters for this stat are
				// summed separately.
				float flat = SumModifiers(_data.ActualEquipment, stat, false);
				float relative = SumModifiers(_data.ActualEquipment, stat, true);
				// A stat is skipped unless one of its sums is positive, so zero and negative
				// totals get no row.
				if (flat <= 0f && relative <= 0f)
				{
					continue;
				}

				string value = string.Empty;
				if (flat > 0f)
				{
					// With flat 7.5 and relative 0.1 the row is "+7.5 +10%". With relative alone
					// it is " +10%", and the Trim below makes it "+10%".
					value += string.Format("+{0:####.#}", flat);
				}
				if (relative > 0f)
				{
					value += string.Format(" +{0:####.#}%", relative * 100f);
				}

				UnitStatDescription description = DataHelper.StatData.GetUnitStatDescription(stat);
				ParameterSlot slot = factoryMethod();
				slot.Init(description.Icon, Localization.Get(description.Name), value.Trim(), false);
				slots.Add(slot);
			}
			return slots;
		}

		private static float SumModifiers(StoredEquipment equipment, UnitStat stat, bool relative)
		{
			return DataHelperEquipment.GetEquipmentStatModifier(equipment.Entry.ParametersList, stat)
				.Where(m => m.IsRelative == relative).Sum(m => m.Value);
		}

		private static DifferenceType Compare(float value, float other)
		{
			// Values that are nearly equal count as equal, so float rounding noise shows no
			// difference.
			if (Mathf.Approximately(value, other))
			{
				return DifferenceType.None;
			}
			return value > other ? DifferenceType.Up : DifferenceType.Down;
		}

		#endregion

		#region restrictions

		public void Rebuild()
		{
			// The restrictions are sorted by value, so the first one is the lower bound.
			_restrictions = _data.ActualEquipment.Entry.RestrictionsList.GetSortedByValueRestrictions();
		}

		public bool IsRootVisible() => _restrictions.Count > 0;

		public UnitStat GetStat() => _restrictions[0].GetData().Stat;

		/// <summary>
		/// Two bounds show as a range whose upper end is one below the second, e.g. "10-19".
		/// </summary>
		public string GetFormattedStatValue()
		{
			if (_restrictions.Count == 1)
			{
				return StringUtils.FormatInt(_restrictions[0].GetData().RequiredValue);
			}
			// Only the first two restrictions are shown; any others are ignored.
			return string.Format("{0}-{1}", StringUtils.FormatInt(_restrictions[0].GetData().RequiredValue),
				StringUtils.FormatInt(_restrictions[1].GetData().RequiredValue - 1));
		}

		/// <summary>
		/// Checks are needed only when a unit is given; without a unit, IsPassed reports true.
		/// </summary>
		public bool CheckRestrictionsNeeded() => _data.Unit != null;

		public bool IsPassed() => _data.Unit == null || _data.ActualEquipment.GetRestrictions().Check(new UnitContext(_data.Unit));

		public Unit GetUnit() => _data.Unit;

		public bool CheckItemUseless() => false;

		public string GetUselessDescription() => string.Empty;

		#endregion

		#region abilities

		/// <summary>
		/// One view for each ability parameter of the item that has a description, with the magic
		/// power of the unit that wears it; an ability that the item's rune replaces shows as the
		/// rune's ability, whose rune opens the tooltip that takes the rune out of the worn or
		/// stored item.
		/// </summary>
		public void InitView(IAbilityDescriptionFactory abilityDescriptionFactory, RectTransform container)
		{
			EquipmentEntry entry = _data.ActualEquipment.Entry;
			// The rune result used is the one whose group matches the item's rune. When none
			// matches, FirstOrDefault gives null and no ability is replaced.
			EquipmentEntry.Types.ApplyRuneResult rune = entry.HasRuneId
				? entry.ApplyRuneResultsList.FirstOrDefault(r => r.GroupId == DataHelper.Runes.GetRune(entry.RuneId).GroupId)
				: null;
			// The rune can be removed outside short mode in two cases: a unit is given and the
			// item has no storage index, or no unit is given and the index is valid. Mixed cases
			// give false.
			bool canRemoveRune = !_isShortMode && (_data.Unit != null) == (_data.ActualEquipment.Index == StoredItemIndex.Invalid);
			IList<AbilityEntry> abilities = new List<AbilityEntry>();
			foreach (AbilityEntry ability in _data.ActualParameters
				.Where(p => p.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER)
				.Select(p => p.GetExtension(AbilityParameterEntry.Ext).AbilityEntry))
			{
				// The disabled and added lists are paired by position. For example, an ability
				// found at index 1 of DisabledAbilitiesList shows AddedAbilitiesList[1] instead.
				int replaced = rune != null ? rune.DisabledAbilitiesList.IndexOf(ability.AbilityId) : -1;
				if (replaced < 0)
				{
					abilities.Add(ability);
					continue;
				}
				AbilityEntry added = rune.AddedAbilitiesList[replaced];
				// Rune abilities are created right away, so they appear in the container before
				// the regular abilities added below.
				abilityDescriptionFactory.CreateRuneAbilityDescription(added, container, entry.RuneId, canRemoveRune, ability, _data)
					.InitWithMagicPower(added, EquipmentMagicPowerHelper.Calculate(_data));
			}
			// The remaining abilities get the unit's stats, or null stats when there is no unit.
			new MercenaryInfoAbilityController(_data.Unit != null ? _data.Unit.GetStats() : null, abilities)
				.InitView(abilityDescriptionFactory, container);
		}

		#endregion

		#region buttons

		/// <summary>
		/// This is explicit because the restrictions interface also has IsRootVisible. The buttons
		/// row shows when at least one of share, disenchant or purchase shows.
		/// </summary>
		bool IEquipmentButtonsController.IsRootVisible() => IsShareButtonVisible() || IsDisenchantButtonVisible() || IsPurchaseButtonVisible();

		public bool IsChangeEquipmentsVisible() => false;

		public bool IsChangeButtonGreen() => true;

		public Color GetChangeItemsButtonColor() => Color.white;

		public string GetChangeItemsButtonLocalizedText() => string.Empty;

		public bool TryChangeItemsHandler() => false;

		/// <summary>
		/// Disenchant is hidden in short mode and for shop goods, meaning whenever Price is set.
		/// </summary>
		public bool IsDisenchantButtonVisible() => !_isShortMode && Price == null && _data.ActualEquipment.AsDisenchantable().ValidateCanDisenchant();

		public bool TryDisenchantHandler()
		{
			IDisenchantableItem disenchantable = _data.ActualEquipment.AsDisenchantable();
			if (!disenchantable.ValidateCanDisenchant())
			{
				return false;
			}

			var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
			dialog.InitYesNoDialog(Localization.Get("LID.Attention"), disenchantable.GetDisenchantLocalizedQuestion(1),
				Localization.Get("LID.Yes"), Localization.Get("LID.No"));
			dialog.OnYesNo = ok =>
			{
				// Disenchanting is checked again when the answer comes, because the item can
				// change while the dialog is open. One item is disenchanted.
				if (ok && disenchantable.ValidateCanDisenchant())
				{
					disenchantable.PerformDisenchant(1);
				}
			};
			// True is returned as soon as the dialog opens, before any answer, so EquipmentInfo
			// hides its own dialog whether the player says yes or no.
			return true;
		}

		public bool IsDisenchantAllowedByThroneRoomLevel() => true;

		public bool IsShareButtonVisible() => _showShareButton && !_isShortMode;

		public ShareToChatDialogButtons GetShareButtonsType() => ShareToChatDialogButtons.All;

		public bool IsPurchaseButtonVisible() => Price != null;

		/// <summary>
		/// Only the first entry of the price is used. Without a price, the answer is gold and 0.
		/// </summary>
		public ResourceType GetPurchaseButtonResourceType() => Price != null ? Price.First().Key : ResourceType.GOLD;

		public int GetPurchaseButtonPriceValue() => Price != null ? Price.First().Value : 0;

		public bool IsUseButtonVisible() => false;

		public bool TryUseEquipment() => false;

		public bool IsRemoveButtonVisible() => false;

		public bool TryRemoveEquipment() => false;

		#endregion

		#region gemstones

		public IList<GemstoneSlotView> GetGemstonesSlots(Func<GemstoneSlotView> factoryMethod)
		{
			EquipmentEntry entry = _data.ActualEquipment.Entry;
			var slots = new List<GemstoneSlotView>();
			for (int i = 0; i < entry.GemstoneSlotsList.Count; i++)
			{
				GemstoneSlotView view = factoryMethod();
				// A gemstone is matched to a slot when its SlotId equals the slot's index; an
				// empty slot gets null.
				view.Init(entry.GemstoneSlotsList[i], entry.GemstonesList.FirstOrDefault(s => s.SlotId == i));
				slots.Add(view);
			}
			return slots;
		}

		#endregion
	}
}
