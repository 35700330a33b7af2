/*
 * Base for enchantment panels that gather every gemstone the player owns and write gemstone
 * changes back into equipment and storage. InitGemstones builds GemstoneData for gems socketed in
 * unit equipment and stored equipment, then for loose stored gems, and sorts each group. It then
 * lays them out as carousel rows of five, with a split line between the groups. Each GemstoneData
 * is wired to this panel's select, remove and drag handlers and uses the panel as its active-state
 * checker. ReplaceGemstoneItem and SetGemstonesInEquipment rebuild EquipmentEntry objects and put
 * them where the old item lived.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms.Gemstomes;
using Sh.Settings;
using static Sh.Settings.Gemstone.Types;
using Sh.Storage;
using Sh.UnityUI.Dialogs.Gemstones.Carousel;
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI.ProgressBars;
using Sh.Units;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Gemstones
{
	/** Базовый класс для панелей снаряжения с целью вставить во что-то гемму. */
	public abstract class GemstonesEnchantmentPanel : BaseEnchantmentPanel, GemstoneData.IActiveStateChecker
	{
		/// <summary>
		/// Flat list in display order: equipment gems first, then loose stored gems. GemstonesRows
		/// holds the same items grouped for the carousel.
		/// </summary>
		protected readonly List<GemstoneData> Gemstones = new List<GemstoneData>();
		protected readonly IList<GemCarouselRowData> GemstonesRows = new List<GemCarouselRowData>();

		protected void InitGemstones()
		{
			var gemstonesFromStorage =  new List<GemstoneData>();
			// This list collects gems socketed in equipment, worn by units first and then in
			// storage. The list from GetGemstonesFromStorage holds loose stored gems.
			LoadGemstonesFromUnitsEquipments(gemstonesFromStorage);
			LoadGemstonesFromEquipments(gemstonesFromStorage);

			var gemstonesFromUnitsEquipments =  GetGemstonesFromStorage();

			gemstonesFromStorage.Sort(GemstonesComparer);
			gemstonesFromUnitsEquipments.Sort(GemstonesComparer);

			Gemstones.Clear();
			Gemstones.AddRange(gemstonesFromStorage);
			Gemstones.AddRange(gemstonesFromUnitsEquipments);

			GemstonesRows.Clear();
			// The split line is added only when equipment gems exist, so a player with only loose
			// gems sees no divider.
			if (gemstonesFromStorage.Any())
			{
				SetupRows(gemstonesFromStorage, GemstonesRows);
				GemstonesRows.Add(GemCarouselRowData.GetRowSplitLine());
			}

			SetupRows(gemstonesFromUnitsEquipments, GemstonesRows);
		}


		/// <summary>
		/// Puts gems that are full on experience for their current level first. After that it sorts
		/// by rarity, then GemstoneId, then experience, each descending. For example, two non-full
		/// gems of equal rarity with ids 3 and 7 give res = -1, which is returned as 1, so id 7
		/// sorts first.
		/// </summary>
		private int GemstonesComparer(GemstoneData x, GemstoneData y)
		{
			if (x.IsOnMaxExperienceForCurrentLevel() && !y.IsOnMaxExperienceForCurrentLevel())
			{
				return -1;
			}
			if (!x.IsOnMaxExperienceForCurrentLevel() && y.IsOnMaxExperienceForCurrentLevel())
			{
				return 1;
			}

			if (x.Gemstone.GetRarity() == y.Gemstone.GetRarity())
			{
				var res = x.Gemstone.Entry.GemstoneId.CompareTo(y.Gemstone.Entry.GemstoneId);
				return res != 0 ? -res : -x.Gemstone.Entry.Experience.CompareTo(y.Gemstone.Entry.Experience);
			}

			return -x.Gemstone.GetRarity().CompareTo(y.Gemstone.GetRarity());
		}

		private void LoadGemstonesFromUnitsEquipments(List<GemstoneData> gemstones)
		{
			foreach (var unit in Game.Instance.Location.Units)
			{
				// Reads the stored-equipment candidate of each piece a unit wears and passes the
				// unit along with it.
				foreach (var unitEquipment in unit.GetEquipmentContainer())
				{
					var storedEquipment = unitEquipment.StoredEquipmentCandidate;
					AddGemstonesFromEquipment(gemstones, storedEquipment, unit);
				}
			}
		}

		private void LoadGemstonesFromEquipments(List<GemstoneData> gemstones)
		{
			var storage = Game.Instance.Location.Storage;

			foreach (var storedEquipment in storage.Equipments)
			{
				AddGemstonesFromEquipment(gemstones, storedEquipment);
			}
		}

		private List<GemstoneData> GetGemstonesFromStorage()
		{
			var gemstones = new List<GemstoneData>();
			var storage = Game.Instance.Location.Storage;

			foreach (var gemstone in storage.Gemstones)
			{
				// A stack of Count identical gems becomes Count separate entries that share the
				// same StoredGemstone object, so each one can be shown and dragged on its own.
				for (int i = 0; i < gemstone.Count; i++)
				{
					var gemstoneData = GetNewGemstone(gemstone);
					gemstones.Add(gemstoneData);
				}
			}

			return gemstones;
		}

		private void AddGemstonesFromEquipment(List<GemstoneData> gemstones, StoredEquipment equipment, Unit unit = null)
		{
			var equipmentEntry = equipment.Entry;
			// Empty slots are skipped. For a stack of equipment, each filled slot yields one entry
			// per piece, each with its own single-count gemstone candidate. For example, Count 3
			// with two gems gives six entries.
			for (int i = 0; i < equipmentEntry.GemstonesList.Count; i++)
			{
				if (equipmentEntry.GemstonesList[i].Gemstone == null)
				{
					continue;
				}

				for (int j = 0; j < equipment.Count; j++)
				{
					var gemstone = StoredItemFactory.CreateGemstoneCandidate(equipmentEntry.GemstonesList[i].Gemstone, 1);
					var gemstoneData = GetNewGemstone(gemstone, equipment, equipmentEntry.GemstonesList[i].SlotId, unit);
					gemstones.Add(gemstoneData);
				}
			}
		}

		private GemstoneData GetNewGemstone(StoredGemstone storedGemstone, StoredEquipment equipment = null, int? slotId = null, Unit unit = null)
		{
			var gemstoneData = new GemstoneData(storedGemstone, equipment, slotId, unit);
			// Every new entry starts Active, gets the panel's handlers, and takes this panel as
			// its IActiveStateChecker, which the abstract members at the end of the class
			// implement.
			gemstoneData.SetState(GemstoneData.StateType.Active);
			gemstoneData.OnSelect += SelectGemstone;
			gemstoneData.OnRemove += RemoveGemstone;
			gemstoneData.OnBeginDrag += BeginDragGemstone;
			gemstoneData.OnEndDrag += EndDragGemstone;

			gemstoneData.SetActiveChecker(this);

			return gemstoneData;
		}

		/// <summary>
		/// Splits items into rows of five in their given order. For example, 12 items give rows of
		/// 5, 5 and 2, and an empty list adds no row.
		/// </summary>
		private void SetupRows<T>(List<T> dataItems, IList<GemCarouselRowData> rows) where T : GemDragItemData
		{
			var gemstonesRowTminus = new List<GemDragItemData>();
			foreach (var gemstone in dataItems)
			{
				gemstonesRowTminus.Add(gemstone);
				if (gemstonesRowTminus.Count == 5)
				{
					rows.Add(new GemCarouselRowData(gemstonesRowTminus));
					gemstonesRowTminus = new List<GemDragItemData>();
				}
			}
			if (gemstonesRowTminus.Count > 0)
			{
				rows.Add(new GemCarouselRowData(gemstonesRowTminus));
			}
		}

		

		/// <summary>
		/// Swaps one gem for a new entry wherever it lives. For a unit, one piece of its equipment
		/// is removed and an entry with the gem replaced is added. For stored equipment, one piece
		/// leaves storage and the rebuilt one is added and marked reviewed. For a loose gem, one is
		/// removed from storage and the new candidate added. outEntry is the resulting equipment
		/// entry, or null for a loose gem.
		/// </summary>
		protected static void ReplaceGemstoneItem(GemstoneData gemstone, GemstoneEntry newGemstoneEntry, out EquipmentEntry outEntry)
		{
			var storedGemstone = StoredItemFactory.CreateGemstoneCandidate(newGemstoneEntry, 1);
			GemstoneData newGemstoneData = gemstone.CloneWithNewStoredItem(storedGemstone);
			
			if (gemstone.Unit != null)
			{
				Unit unit = gemstone.Unit;
				StoredEquipment oldStoredEquipment = gemstone.Equipment;
                
				var unitEquipmentContainer = unit.GetEquipmentContainer();
				unitEquipmentContainer.RemoveEquipment(
					unitEquipmentContainer.GetEquipment(oldStoredEquipment), 1);

				var currentEquipmentEntry = newGemstoneData.Equipment.Entry;
                var newEquipmentEntry = UpdateGemstoneInEquipment(
                    gemstone.Gemstone.Entry, newGemstoneData.Gemstone.Entry, currentEquipmentEntry);
				unitEquipmentContainer.AddEquipment(newEquipmentEntry, 1);
				
				outEntry = newEquipmentEntry;
			}
			else if (gemstone.IsInEquipment())
			{
				var newEquipment = newGemstoneData.Equipment;
				var newEquipmentEntry =
					UpdateGemstoneInEquipment(
						gemstone.Gemstone.Entry, newGemstoneData.Gemstone.Entry, newEquipment.Entry);
					
				Game.Instance.Location.Storage.Remove(newEquipment.Index, 1);
				StoredEquipment addedEquipment =
					Game.Instance.Location.Storage.AddAndCast<StoredEquipment>(
						StoredItemFactory.CreateEquipmentCandidate(newEquipmentEntry, 1));

				addedEquipment.SetReviewed();

				outEntry = addedEquipment.Entry;
			}
			else
			{
				Game.Instance.Location.Storage.Remove( gemstone.Gemstone.Index, 1);
				Game.Instance.Location.Storage.Add(storedGemstone);
				
				outEntry = null;
			}
		}

		/// <summary>
		/// Copies the slot list and replaces every slot whose gem is == oldGemstone, keeping its
		/// SlotId. All other fields go into a new EquipmentEntry, with ViewId and RuneId passed as
		/// null when absent.
		/// </summary>
		private static EquipmentEntry UpdateGemstoneInEquipment(GemstoneEntry oldGemstone, GemstoneEntry newGemstone, EquipmentEntry equipmentEntry)
		{
			var gemstonesList = new List<EquipmentGemstoneSlot>(equipmentEntry.GemstonesList);
			for (int i = 0; i < gemstonesList.Count; i++)
			{
				if ((gemstonesList[i].Gemstone != null) && (gemstonesList[i].Gemstone == oldGemstone))
				{
					gemstonesList[i] = new EquipmentGemstoneSlot(gemstonesList[i].SlotId, newGemstone);
				}
			}

			var newEquipmentEntry = new EquipmentEntry(equipmentEntry.EquipmentId, equipmentEntry.TierId,
				equipmentEntry.RestrictionsList, equipmentEntry.ParametersList,
				equipmentEntry.HasViewId ? equipmentEntry.ViewId : (int?)null, gemstonesList,
				equipmentEntry.GemstoneSlotsList, equipmentEntry.HasRuneId ? equipmentEntry.RuneId : (int?)null,
				equipmentEntry.ApplyRuneResultsList);

			return newEquipmentEntry;
		}

		/// <summary>
		/// Keeps the existing slots and appends one slot per gemstone. Each new slot holds a fresh
		/// GemstoneEntry with only id and experience, plus the slot id from GetEquipmentSlotId.
		/// </summary>
		private static EquipmentEntry GetNewEquipmentEntry(
			IList<GemstoneData> gemstones, EquipmentEntry equipmentEntry)
		{
			var gemstonesList = new List<EquipmentGemstoneSlot>(equipmentEntry.GemstonesList);
			for (int i = 0; i < gemstones.Count; i++)
			{
				var gemstoneEntry = new GemstoneEntry(gemstones[i].Gemstone.Entry.GemstoneId,
					gemstones[i].Gemstone.Entry.Experience);
				gemstonesList.Add(new EquipmentGemstoneSlot(gemstones[i].GetEquipmentSlotId(), gemstoneEntry));
			}

			var newEquipmentEntry = new EquipmentEntry(
				equipmentEntry.EquipmentId, equipmentEntry.TierId, equipmentEntry.RestrictionsList,
				equipmentEntry.ParametersList, equipmentEntry.HasViewId ? equipmentEntry.ViewId : (int?) null,
				gemstonesList, equipmentEntry.GemstoneSlotsList,
				equipmentEntry.HasRuneId ? equipmentEntry.RuneId : (int?) null, equipmentEntry.ApplyRuneResultsList);
			
			return newEquipmentEntry;
		}

		/// <summary>
		/// Writes the given gems into the equipment where it sits. For a unit, the worn piece of
		/// the same equipment type is replaced. Otherwise one piece is removed from storage and the
		/// rebuilt one is added and marked reviewed. Both paths return the new entry.
		/// </summary>
		protected static EquipmentEntry SetGemstonesInEquipment(IList<GemstoneData> gemstones, StoredEquipment storedEquipment, Unit unit = null)
		{
			EquipmentEntry newEquipmentEntry;
			if (unit != null)
			{
				var unitEquipmentContainer = unit.GetEquipmentContainer();
				
				var unitEquipment = unitEquipmentContainer.GetEquipment(storedEquipment.GetEquipmentType());
				unitEquipmentContainer.RemoveEquipment(unitEquipment, 1);
				newEquipmentEntry = GetNewEquipmentEntry(gemstones, storedEquipment.Entry);
				unitEquipmentContainer.AddEquipment(newEquipmentEntry, 1);
			}
			else
			{
				newEquipmentEntry = GetNewEquipmentEntry(gemstones, storedEquipment.Entry);

				Logger.Log($"[STORAGE_OPERATION] remove equipment by insert gemstone");
				Game.Instance.Location.Storage.Remove(storedEquipment.Index, 1);
				Logger.Log($"newEquipment {newEquipmentEntry.EquipmentId}");
				var newEquipment = StoredItemFactory.CreateEquipmentCandidate(newEquipmentEntry, 1);
				
				Logger.Log($"[STORAGE_OPERATION] add equipment by insert gemstone");
				StoredEquipment addedEquipment =
					Game.Instance.Location.Storage.AddAndCast<StoredEquipment>(newEquipment);
				
				addedEquipment.SetReviewed();
			}
			
			return newEquipmentEntry;
		}

		
		/// <summary>
		/// The drag hooks do nothing by default; subclasses override them to react to GemstoneData
		/// drag events.
		/// </summary>
		protected virtual void BeginDragGemstone(GemDragItemData gemstone)
		{
		}
		
		protected virtual void EndDragGemstone(GemDragItemData gemstone)
		{
		}

		protected abstract void SelectGemstone(GemDragItemData gemstone);
		protected abstract void RemoveGemstone(GemDragItemData gemstone);
		public abstract void RefreshBeforeRender(GemstoneData gem);
		public abstract bool ShouldRenderTransparent(GemstoneData gem);
		public abstract bool IsDraggable(GemstoneData gem);
		public abstract bool ShouldAddUseButton(GemstoneData gem);
		public abstract bool ShouldShowSimpleTooltipOnClick(GemstoneData gem);
		public abstract string GetLocalizedSimpleTooltipText(GemstoneData gem);
	}
}
