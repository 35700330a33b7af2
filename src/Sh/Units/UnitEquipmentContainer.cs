/*
 * Keeps the list of items a unit wears and keeps the unit's stat modifiers, visuals and room
 * listeners in step with it. Load, AddEquipment and RemoveEquipment are the paths that change the
 * list, and each adds or subtracts the parameter-derived stat modifiers of whole slots and marks
 * the unit's visuals dirty. Items carrying a negated unit-stat restriction go into a watched set,
 * served by one OnChanged subscription on the unit's stats that lives while the set is not empty.
 * The query methods find slots by type or by stackability with a stored item. The restriction
 * checks decide whether an item may be equipped or has become useless.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.Rooms;
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Storage;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Units
{
	public class UnitEquipmentContainer : IEnumerable<UnitEquipment>
	{
		/// <summary>
		/// Worn slots in the order they were loaded or added; several slots can hold the same item
		/// when an added count is larger than its MaxUnitStackSize.
		/// </summary>
		private readonly List<UnitEquipment> _equipments;
		private readonly Unit _unit;
		/// <summary>
		/// Built once from the unit and reused by all restriction checks in this class.
		/// </summary>
		private readonly Restrictions.Context.RestrictionContext _unitRestrictionsContext;
		/// <summary>
		/// Slots whose restrictions can be broken by stat changes and that have not yet been
		/// reported useless; OnStatsChanged is subscribed while this set is not empty.
		/// </summary>
		private readonly HashSet<UnitEquipment> _watchedEquipments = new HashSet<UnitEquipment>();

		/// <summary>
		/// Called after each successful add and after each removal that finds the item with a valid
		/// count.
		/// </summary>
		public readonly LockableVoidEvent OnItemsChanged = new LockableVoidEvent();

		/// <summary>
		/// Raised with no arguments by OnStatsChanged, once per watched slot found useless.
		/// </summary>
		public event OnItemBecameUseless _onItemBecameUseless;

		public int Count
		{
			get { return _equipments != null ? _equipments.Count : 0; }
		}

		public UnitEquipmentContainer(Unit unit)
		{
			_unit = unit;
			_unitRestrictionsContext = new Restrictions.Context.UnitRestrictionContext(_unit);

			_equipments = new List<UnitEquipment>();
		}

		public IEnumerator<UnitEquipment> GetEnumerator()
		{
			return _equipments.AsEnumerable().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public static IEnumerable<EquipmentType> GetAllSlotTypes()
		{
			// Keys of the static slot table, one per slot type.
			return _equipmentDataDictionary.Keys.AsEnumerable();
		}

		public void Load(UnitEntry entry)
		{
			// The modifiers of the slots about to be dropped are subtracted before Clear, while
			// those slots can still be walked.
			RemoveAllModifiers();
			_equipments.Clear();
			foreach (UnitEquipmentSlot e in entry.SlotsList)
			{
				UnitEquipment item = UnitEquipment.Load(_unit, e);
				// Each loaded slot that can become useless is watched through one shared stats
				// subscription.
				CheckForUselessBecoming(item);
				_equipments.Add(item);
			}

			// Modifiers for the whole new list are added in one call once every slot is loaded.
			AddAllModifiers();

			_unit.VisualController.SetDirty();
		}

		private void CheckForUselessBecoming([NotNull] UnitEquipment equipment)
		{
			if (EquipmentCanBecameUseless(equipment))
			{
				// The handler is subscribed only for the first watched slot, so it is added once
				// however many slots are watched.
				if (_watchedEquipments.Count == 0)
				{
					_unit.GetStats().OnChanged.Add(OnStatsChanged);
				}
				_watchedEquipments.Add(equipment);
			}
		}

		/// <summary>
		/// Raises the useless event once for each watched slot that has stopped meeting its
		/// restrictions, and drops the subscription when no watched slot is left.
		/// </summary>
		private void OnStatsChanged()
		{
			foreach (UnitEquipment equipment in _equipments)
			{
				// Unwatched slots are skipped even when useless, so a slot reported here is not
				// reported again.
				if (_watchedEquipments.Contains(equipment) && IsItemUseless(equipment))
				{
					if (_onItemBecameUseless != null)
					{
						_onItemBecameUseless();
					}

					// The slot stops being watched; the shared subscription goes with the last one.
					_watchedEquipments.Remove(equipment);
					if (_watchedEquipments.Count == 0)
					{
						_unit.GetStats().OnChanged.Remove(OnStatsChanged);
					}
				}
			}
		}

		private void RemoveAllModifiers()
		{
			_unit.GetStats().RemoveModifiers(GetCurStatModifiers());
		}

		private void AddAllModifiers()
		{
			_unit.GetStats().AddModifiers(GetCurStatModifiers());
		}

		/// <summary>
		/// Each slot's modifiers come from its full parameter list with gemstones, the same way
		/// AddEquipment and RemoveEquipment compute them per slot.
		/// </summary>
		private List<Settings.UnitStatModifier> GetCurStatModifiers()
		{
			List<Settings.UnitStatModifier> stats = new List<Settings.UnitStatModifier>();
			foreach (UnitEquipment e in _equipments)
			{
				IList<ParameterEntry> parameters = DataHelperEquipment.GetFullEquipmentParameters(e.EquipmentEntry, DataHelper.Gemstones);

				stats.AddRange(DataHelperStat.GetParametersStatModifiers(parameters));
			}
			return stats;
		}

		public bool HasCustomAnimation()
		{
			// Only the first weapon slot is consulted.
			UnitEquipment item = _equipments.FirstOrDefault(element => element.Equipment.Type == EquipmentType.WEAPON_EQUIPMENT);
			return item != null && item.HasCustomAnimation();
		}

		public bool HasEquipment(EquipmentType type)
		{
			foreach (UnitEquipment e in _equipments)
			{
				if (e.Equipment.Type == type)
				{
					return true;
				}
			}

			return false;
		}

		public UnitEquipment GetEquipment(EquipmentType type)
		{
			foreach (UnitEquipment e in _equipments)
			{
				if (e.Equipment.Type == type)
				{
					return e;
				}
			}

			// Logs an error and yields null when no slot of that type is worn; FindEquipment gives
			// the same lookup without the log.
			Logger.Error("Equipment not found! " + type);
			return null;
		}

		/// <summary>
		/// Check, if this equipment is in unit container.
		/// </summary>
		/// <param name="expected">Equipment to check.</param>
		/// <returns>True if equiped.</returns>
		public bool HasEquipment(StoredEquipment expected)
		{
			foreach (UnitEquipment e in _equipments)
			{
				// Matches by stackability with the stored item's entry rather than by reference.
				if (StoredItemFactory.IsStackable(e.EquipmentEntry, expected.Entry))
				{
					return true;
				}
			}

			return false;
		}

		public UnitEquipment GetEquipment(StoredEquipment slot)
		{
			foreach (UnitEquipment e in _equipments)
			{
				if (StoredItemFactory.IsStackable(slot.Entry, e.EquipmentEntry))
				{
					return e;
				}
			}

			Logger.Error("Equipment not found! " + slot);
			return null;
		}

		/// <summary>
		/// Find worn StoredEquipment or null
		/// </summary>
		/// <returns>worn UnitEquipment <see cref="UnitEquipment"/>
		/// or null</returns>
		[CanBeNull]
		public UnitEquipment FindEquipment(EquipmentType equipmentType)
		{
			// Checking first lets an absent slot yield null without GetEquipment's error log.
			return (HasEquipment(equipmentType)) ? GetEquipment(equipmentType) : null;
		}

		public int GetFreeSpace(StoredEquipment equipment)
		{
			// Capacity is the type's slot count times MaxUnitStackSize, minus everything worn that
			// stacks with this item. With one slot, a stack size of 5 and 3 stackable items worn,
			// the result is 5 - 3 = 2.
			int result = _equipmentDataDictionary[equipment.Description.Type].Count * equipment.Description.MaxUnitStackSize;

			foreach (UnitEquipment e in _equipments)
			{
				if (StoredItemFactory.IsStackable(equipment.Entry, e.EquipmentEntry))
				{
					result -= e.Count;
				}
			}

			return result;
		}

		private List<UnitEquipment> GetFreeSlotsForEquipment(EquipmentEntry equipmentEntry)
		{
			List<UnitEquipment> result = new List<UnitEquipment>();
			foreach (UnitEquipment e in _equipments)
			{
				// Slots that stack with the entry and still have room below MaxUnitStackSize.
				if (StoredItemFactory.IsStackable(equipmentEntry, e.EquipmentEntry)
					&& e.Equipment.MaxUnitStackSize - e.Count > 0)
				{
					result.Add(e);
				}
			}

			return result;
		}

		/// <summary>
		/// Put additional equipments to unit.
		/// If equipment has more count, than stackSize, split it to different slots.
		/// </summary>
		/// <param name="equipmentEntry">Equipment to add.</param>
		/// <param name="count">Equipment count.</param>
		public void AddEquipment(EquipmentEntry equipmentEntry, int count)
		{
			// Room listeners of a working unit hear about the change before it and again after it.
			CallWorkerClothesChanged(false);
			List<UnitEquipment> existed = GetFreeSlotsForEquipment(equipmentEntry);

			// Existing slots are topped up first, in list order. With a stack size of 5, one slot
			// holding 3 and a count of 9, that slot takes 2, leaving 7, and the next loop makes
			// new slots of 5 and 2.
			while (count > 0 && existed.Count > 0)
			{
				UnitEquipment curSlot = existed[0];
				existed.RemoveAt(0);

				int countLoad = Math.Min(curSlot.Equipment.MaxUnitStackSize - curSlot.Count, count);

				curSlot.Count += countLoad;
				count -= countLoad;
			}

			List<UnitEquipment> newSlots = new List<UnitEquipment>();
			// The stack size for new slots comes from the equipment data, looked up by id.
			Equipment equipment = DataHelper.EquipmentData.GetEquipment(equipmentEntry.EquipmentId);

			while (count > 0)
			{
				int countLoad = Math.Min(equipment.MaxUnitStackSize, count);
				count -= countLoad;

				UnitEquipment createdEquipment = UnitEquipment.Create(_unit, equipmentEntry, countLoad);

				CheckForUselessBecoming(createdEquipment);
				newSlots.Add(createdEquipment);
			}

			_equipments.AddRange(newSlots);

			// Modifiers are added here only for newly created slots; raising the count of an
			// existing slot adds none.
			foreach (UnitEquipment equipmentSlot in newSlots)
			{
				IList<ParameterEntry> parameters = DataHelperEquipment.GetFullEquipmentParameters(equipmentSlot.EquipmentEntry, DataHelper.Gemstones);

				_unit.GetStats().AddModifiers(DataHelperStat.GetParametersStatModifiers(parameters));
			}

			// Visuals are refreshed only when a slot was created.
			if (newSlots.Any())
			{
				_unit.VisualController.SetDirty();
			}

			OnItemsChanged.Call();
			CallWorkerClothesChanged(true);
		}

		/// <summary>
		/// Вызывает OnBeforeClothesChanged и OnAftrerClothesChanged,
		/// если юнит является рабочим, и его рабочая комната поддерживает
		/// соответствующий слушатель.
		/// </summary>
		/// <param name="afterEquip"> После или перед надеванием экипировки.</param>
		private void CallWorkerClothesChanged(bool afterEquip)
		{
			// Only a working unit has a room to notify, and every IWorkerClothesListener component
			// on that room gets the same call.
			if (_unit != null && _unit.GetWorker().Working)
			{
				RoomBase room = _unit.GetWorker().CurrentWorkingRoom.GetRoom();

				IWorkerClothesListener[] clothesListeners = room.GetComponents<IWorkerClothesListener>();

				foreach (var clothesListener in clothesListeners)
				{
					if (afterEquip)
					{
						clothesListener.OnAfterClothesChanged(_unit);
					}
					else
					{
						clothesListener.OnBeforeClothesChanged(_unit);
					}
				}
			}
		}

		public void RemoveEquipment(UnitEquipment item, int count)
		{
			CallWorkerClothesChanged(false);
			if (_equipments.Contains(item))
			{
				// A partial removal only lowers the count; modifiers and visuals stay as they are.
				if (item.Count > count)
				{
					item.Count -= count;
				}
				else if (item.Count == count)
				{
					// The handler is dropped only when the last watched slot goes, because
					// OnStatsChanged stops watching slots once they are useless.
					if (_watchedEquipments.Remove(item) && _watchedEquipments.Count == 0)
					{
						_unit.GetStats().OnChanged.Remove(OnStatsChanged);
					}

					_equipments.Remove(item);
					// The slot's modifiers are computed the same way they were added and
					// subtracted from the unit's stats.
					IList<ParameterEntry> parameters = DataHelperEquipment.GetFullEquipmentParameters(item.EquipmentEntry, DataHelper.Gemstones);
					_unit.GetStats().RemoveModifiers(DataHelperStat.GetParametersStatModifiers(parameters));

					_unit.VisualController.SetDirty();
				}
				else
				{
					// Asking to remove more than the slot holds changes nothing in the list.
					Logger.Error("too many items for remove");
					return;
				}
				OnItemsChanged.Call();
			}
			else
			{
				Logger.Error("unit does not contain this item");
				return;
			}

			CallWorkerClothesChanged(true);
		}

		// Чем больше число - тем выше приоритет этого типа снаряжения при различных ограничениях.
		private int GetEquipmentTypeWeight(UnitEquipment equipment)
		{
			switch (equipment.Equipment.Type)
			{
				case EquipmentType.ARMOR_EQUIPMENT:
					return 1;
				case EquipmentType.WEAPON_EQUIPMENT:
					return 2;
				case EquipmentType.SUPPLY_EQUIPMENT_1:
					return 3;
				case EquipmentType.SUPPLY_EQUIPMENT_2:
					return 4;
				case EquipmentType.SUPPLY_EQUIPMENT_3:
					return 5;
				default:
					throw new Exception("unknown compare type");
			}
		}

		/// <summary>
		/// Orders by type weight, then by slot Index, so sorting puts armour first and supply slots
		/// last; a type missing from GetEquipmentTypeWeight makes the sort throw.
		/// </summary>
		private int RemoveEquipmentByRestrictionsComparator(UnitEquipment left, UnitEquipment right)
		{
			int leftWeight = GetEquipmentTypeWeight(left);
			int rightWeight = GetEquipmentTypeWeight(right);

			if (leftWeight > rightWeight)
			{
				return 1;
			}

			if (leftWeight < rightWeight)
			{
				return -1;
			}

			if (left.Index > right.Index)
			{
				return 1;
			}

			if (left.Index < right.Index)
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Takes every worn item whose restrictions no longer hold off into storage, one at a time
		/// in the comparator's order, checking again after each, since taking one off can break
		/// another's restrictions.
		/// </summary>
		public void RemoveEquipmentByRestrictions()
		{
			while (true)
			{
				// Rebuilt and re-sorted on each pass because RemoveEquipment changes the list.
				List<UnitEquipment> sorted = new List<UnitEquipment>(_equipments);
				sorted.Sort(RemoveEquipmentByRestrictionsComparator);
				UnitEquipment useless = sorted.FirstOrDefault(IsItemUseless);
				if (useless == null)
				{
					return;
				}

				// The stored candidate goes into location storage before its whole slot is
				// removed, so each pass shrinks the list and the loop ends once no item fails.
				Game.Instance.Location.Storage.Add(useless.StoredEquipmentCandidate);
				RemoveEquipment(useless, useless.Count);
			}
		}

		/// <summary>
		/// Returns the first worn weapon with a default attack ability entry, else the first such
		/// item in the unit's default equipment container, else null.
		/// </summary>
		[CanBeNull]
		public UnitEquipment GetCurrentWeapon()
		{
			foreach(UnitEquipment e in _equipments)
			{
				if (e.Equipment.Type != EquipmentType.WEAPON_EQUIPMENT)
				{
					continue;
				}

				DefaultAttackAbilityEntry entry = DataHelper.AbilityData.GetDefaultAttackAbilityEntry(e.EquipmentEntry);
				if (entry != null)
				{
					return e;
				}
			}

			foreach (UnitEquipment defaultEquipment in _unit.GetDefaultEquipmentContainer())
			{
				if (DataHelper.AbilityData.GetDefaultAttackAbilityEntry(defaultEquipment.EquipmentEntry) != null)
				{
					return defaultEquipment;
				}
			}

			return null;
		}

		public static string GetNameForSlotType(EquipmentType type)
		{
			// Looks up the slot type's localization key; a type missing from the table throws.
			return Localization.Get(_equipmentDataDictionary[type].Description);
		}

		public bool CanEquip(StoredEquipment equipment, int count = 0)
		{
			// Both free space and restrictions must pass; with the default count of 0 the space
			// check passes whenever free space is not negative.
			return GetFreeSpace(equipment) >= count && equipment.GetRestrictions().Check(_unitRestrictionsContext);
		}

		public bool CanChange(StoredEquipment storedEquipment)
		{
			// Changing needs a worn slot of the same type; free space is not checked.
			if (!HasEquipment(storedEquipment.Description.Type))
			{
				return false;
			}

			return storedEquipment.GetRestrictions().Check(_unitRestrictionsContext);
		}

		public bool TryEquip(StoredEquipment equipment, int count)
		{
			if (CanEquip(equipment, count))
			{
				AddEquipment(equipment.Entry, count);
				return true;
			}

			Restrictions.RestrictionsResult<string> restrictionDescriptions =
				equipment.GetRestrictions().CheckOrGetNotCompletedDescriptions(_unitRestrictionsContext);
			// A message is shown only when the restriction result converts to false, with its
			// unmet descriptions joined one per line.
			if (!restrictionDescriptions)
			{
				string message = String.Join("\n", restrictionDescriptions.NotCompletedData.ToArray());
				Main.Instance.GuiManager.ShowMessage(message);
			}
			return false;
		}

		private bool EquipmentCanBecameUseless(UnitEquipment equipment)
		{
			// Only negated restrictions carrying a UnitStatRestriction extension count, as these
			// are the ones this class watches for stat changes.
			IList<Restriction> mergedRestrictions = EquipmentRestrictionsHelper.GetMergedRestrictions(equipment.EquipmentEntry);

			foreach (Restriction r in mergedRestrictions)
			{
				if (!r.Negate)
				{
					continue;
				}

				UnitStatRestriction statRestriction = r.GetExtension<UnitStatRestriction>(UnitStatRestriction.Ext);

				if (statRestriction != null)
				{
					return true;
				}
			}

			return false;
		}

		private bool RestrictionsComplete(UnitEquipment equipment)
		{
			IList<Restriction> mergedRestrictions = EquipmentRestrictionsHelper.GetMergedRestrictions(equipment.EquipmentEntry);
			// Every merged restriction for the entry must hold in the unit's context.
			Restrictions.RestrictionsCollection restrictionsCollection = new Restrictions.RestrictionsCollection(mergedRestrictions);

			return restrictionsCollection.Check(_unitRestrictionsContext);
		}

		public bool HasUselessItem()
		{
			foreach (UnitEquipment equipment in _equipments)
			{
				if (IsItemUseless(equipment))
				{
					return true;
				}
			}

			return false;
		}

		public IEnumerable<UnitEquipment> GetUsefulItems()
		{
			// Filters lazily, so uselessness is judged when the result is enumerated.
			return this.Where(i => !IsItemUseless(i));
		}

		private bool IsItemUseless(UnitEquipment item)
		{
			return !RestrictionsComplete(item);
		}

		public bool IsWeaponUseless()
		{
			// GetCurrentWeapon can return null; with no weapon there is nothing useless.
			UnitEquipment weapon = GetCurrentWeapon();
			return weapon != null && IsItemUseless(weapon);
		}

		public UnitEquipment GetCandidateToUseCustomView(StoredEquipmentView view, out string forbiddenReason)
		{
			EquipmentType viewEquipmentType = view.GetEquipmentType();
			// Only the first worn slot of the view's type is considered.
			UnitEquipment equipment = _equipments.FirstOrDefault(element => element.GetEquipmentType() == viewEquipmentType);

			// Refused when no such slot exists, its battle class differs from the view's, or the
			// view is not of the same type; the reason is a localization key chosen by slot type.
			if (equipment == null
				|| view.GetBattleClass().Type != equipment.StoredEquipmentCandidate.Description.BattleClass
				|| !equipment.IsEquipmentViewSameType(view))
			{
				switch (viewEquipmentType)
				{
					case EquipmentType.WEAPON_EQUIPMENT:
						forbiddenReason = "LID.EquipmentView.UseCorrectWeapon";
						break;
					case EquipmentType.ARMOR_EQUIPMENT:
						forbiddenReason = "LID.EquipmentView.UseCorrectArmor";
						break;
					default:
						forbiddenReason = "LID.EquipmentView.UseCorrectEquipment";
						break;
				}

				return null;
			}

			// A slot carries at most one custom view.
			if (equipment.HasCustomEquipmentView())
			{
				forbiddenReason = "LID.EquipmentView.AlreadyUsedAnotherView";
				return null;
			}

			// An empty reason marks the candidate as usable.
			forbiddenReason = string.Empty;
			return equipment;
		}

		public bool TryApplyEquipmentView(StoredEquipmentView view)
		{
			if (Game.IsNotOurNormalLocation())
			{
				return false;
			}

			// A view not taken from storage has an invalid index and is refused.
			if (view == null || view.Index == StoredItemIndex.Invalid)
			{
				Logger.Error("Try apply invalid view (null or not from storage)");
				return false;
			}

			string _;
			UnitEquipment candidate = GetCandidateToUseCustomView(view, out _);

			if (candidate == null)
			{
				return false;
			}

			// One view is taken out of storage, applied, then sent through ItemCommand with the
			// unit, slot type, slot index and storage index.
			Game.Instance.Location.Storage.Remove(view.Index, 1);
			candidate.ApplyEquipmentView(view);
			ItemCommand.SendApplyEquipmentView(_unit, candidate.GetEquipmentType(), candidate.Index, (int)view.Index);

			_unit.VisualController.SetDirty();

			return true;
		}

		public delegate void OnItemBecameUseless();

		private struct EquipmentData
		{
			public readonly int Count;
			public readonly string Description;

			public EquipmentData(int count, string description)
			{
				Count = count;
				Description = description;
			}
		}

		/// <summary>
		/// Per slot type: how many slots it has, used by GetFreeSpace, and the localization key for
		/// its name; each type listed has one slot.
		/// </summary>
		private static readonly Dictionary<EquipmentType, EquipmentData> _equipmentDataDictionary =
			new Dictionary<EquipmentType, EquipmentData>
			{
				{EquipmentType.ARMOR_EQUIPMENT, new EquipmentData(1, "LID.ItemInfo.Wear")},
				{EquipmentType.WEAPON_EQUIPMENT, new EquipmentData(1, "LID.ItemInfo.Weapon")},
				{EquipmentType.SUPPLY_EQUIPMENT_1, new EquipmentData(1, "LID.ItemInfo.Stuff")},
				{EquipmentType.SUPPLY_EQUIPMENT_2, new EquipmentData(1, "LID.ItemInfo.Stuff")},
				{EquipmentType.SUPPLY_EQUIPMENT_3, new EquipmentData(1, "LID.ItemInfo.Stuff")}
			};
	}
}
