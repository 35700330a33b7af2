using System.Collections.Generic;
using Sh.Animations;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Storage;
using UnityEngine;

namespace Sh.Units
{
	/// <summary>
	/// One slot a unit wears: the equipment entry, its settings and tier, how many are stacked and
	/// the slot index. Its look comes from the entry's custom view tier when it has one, else from
	/// its own tier, as a stored equipment's does. Default items are read from the default
	/// equipment settings.
	/// </summary>
	public class UnitEquipment : IEquipmentVisual
	{
		private EquipmentTier _customTier;

		private UnitEquipment(Unit unit, EquipmentEntry entry, Equipment equipment, int index, int count)
		{
			Unit = unit;
			EquipmentEntry = entry;
			Equipment = equipment;
			Tier = DataHelper.EquipmentData.GetEquipmentTier(entry.TierId);
			_customTier = DataHelper.EquipmentData.TryExtractTierFromView(equipment, entry);
			Index = index;
			Count = count;
		}

		public Unit Unit { get; private set; }
		public EquipmentEntry EquipmentEntry { get; private set; }

		/// <summary>
		/// What this slot becomes once taken off: a stored equipment of the current entry and count,
		/// not in storage yet. A new one on every read, so it follows view and rune changes.
		/// </summary>
		public StoredEquipment StoredEquipmentCandidate
		{
			get { return new StoredEquipment(EquipmentEntry, StoredItemIndex.Invalid, Count); }
		}
		public Equipment Equipment { get; private set; }
		public EquipmentTier Tier { get; private set; }
		public int Index { get; private set; }
		public int Count { get; set; }

		public static UnitEquipment Load(Unit unit, UnitEquipmentSlot slot)
		{
			return new UnitEquipment(unit, slot.Equipment, DataHelper.EquipmentData.GetEquipment(slot.Equipment.EquipmentId),
				slot.Index, slot.Count);
		}

		public static UnitEquipment LoadDefault(EquipmentEntry entry)
		{
			return new UnitEquipment(null, entry, DataHelper.EquipmentData.GetDefaultEquipment(entry.EquipmentId), -1, 1);
		}

		public static UnitEquipment Create(Unit unit, EquipmentEntry entry, int count)
		{
			return new UnitEquipment(unit, entry, DataHelper.EquipmentData.GetEquipment(entry.EquipmentId), -1, count);
		}

		private EquipmentTier VisualTier
		{
			get { return _customTier ?? Tier; }
		}

		public EquipmentType GetEquipmentType()
		{
			return Equipment.Type;
		}

		public IList<string> GetSkins()
		{
			return VisualTier.UnitSkinList;
		}

		public bool HasSkinColor()
		{
			return !string.IsNullOrEmpty(VisualTier.SkinColor);
		}

		public Color GetSkinColor()
		{
			Color color;
			// SkinColor is stored without '#'; an unparsable one falls back to white.
			return ColorUtility.TryParseHtmlString("#" + VisualTier.SkinColor, out color) ? color : Color.white;
		}

		public string GetWeaponSuffix()
		{
			return VisualTier.WeaponAnimation;
		}

		public bool IsSameBattleClass(BattleClassType battleClass)
		{
			return Equipment.BattleClass == battleClass;
		}

		/// <summary>
		/// A view fits a weapon of the same role or an armour of the same type as this item's own
		/// tier.
		/// </summary>
		public bool IsEquipmentViewSameType(StoredEquipmentView view)
		{
			switch (view.GetEquipmentType())
			{
				case EquipmentType.WEAPON_EQUIPMENT:
					return Tier.WeaponRole == view.GetWeaponRole();
				case EquipmentType.ARMOR_EQUIPMENT:
					return Tier.ArmorType == view.GetArmorType();
				default:
					return false;
			}
		}

		/// <summary>
		/// As for a stored equipment, a view fixed on the equipment counts as well as one on the
		/// entry.
		/// </summary>
		public bool HasCustomEquipmentView()
		{
			return EquipmentEntry.HasViewId || Equipment.HasViewId;
		}

		public void ApplyEquipmentView(StoredEquipmentView view)
		{
			SetEntry(view.GetItemId(), EquipmentEntry.HasRuneId ? (int?)EquipmentEntry.RuneId : null,
				EquipmentEntry.ApplyRuneResultsList);
		}

		/// <summary>
		/// Drops the entry's view, as StoredEquipment.RevertEquipmentView does; a view fixed on the
		/// equipment stays.
		/// </summary>
		public void RevertEquipmentView()
		{
			if (Equipment.HasViewId || !EquipmentEntry.HasViewId)
				return;
			SetEntry(null, EquipmentEntry.HasRuneId ? (int?)EquipmentEntry.RuneId : null, EquipmentEntry.ApplyRuneResultsList);
		}

		/// <summary>
		/// Sets the rune and keeps what applying it gave, one result per rune group: a result for
		/// the same group replaces the earlier one.
		/// </summary>
		public void InsertRune(int runeId, EquipmentEntry.Types.ApplyRuneResult applyResult)
		{
			var results = new List<EquipmentEntry.Types.ApplyRuneResult>();
			foreach (var result in EquipmentEntry.ApplyRuneResultsList)
			{
				if (applyResult == null || result.GroupId != applyResult.GroupId)
					results.Add(result);
			}
			if (applyResult != null)
				results.Add(applyResult);
			SetEntry(EquipmentEntry.HasViewId ? (int?)EquipmentEntry.ViewId : null, runeId, results);
		}

		/// <summary>
		/// Takes the rune out, as StoredEquipment.ExtractRune does: the view and the results of
		/// applying runes stay.
		/// </summary>
		public void ExtractRune()
		{
			SetEntry(EquipmentEntry.HasViewId ? (int?)EquipmentEntry.ViewId : null, null, EquipmentEntry.ApplyRuneResultsList);
		}

		/// <summary>
		/// Rebuilds the entry with another view and rune; every other field is copied unchanged.
		/// </summary>
		private void SetEntry(int? viewId, int? runeId, IList<EquipmentEntry.Types.ApplyRuneResult> applyRuneResults)
		{
			EquipmentEntry = new EquipmentEntry(
				EquipmentEntry.EquipmentId,
				EquipmentEntry.TierId,
				EquipmentEntry.RestrictionsList,
				EquipmentEntry.ParametersList,
				viewId,
				EquipmentEntry.GemstonesList,
				EquipmentEntry.GemstoneSlotsList,
				runeId,
				applyRuneResults);
			_customTier = DataHelper.EquipmentData.TryExtractTierFromView(Equipment, EquipmentEntry);
		}

		/// <summary>
		/// A weapon whose tier names a weapon animation plays its own attack animation.
		/// </summary>
		public bool HasCustomAnimation()
		{
			return !string.IsNullOrEmpty(GetWeaponSuffix());
		}
	}
}
