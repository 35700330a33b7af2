/*
 * Builds the unit part of a crusade squad. The top carousel holds an optional hero slot plus
 * MaxUnitsCount unit slots; the bottom carousel lists the location's eligible units sorted by
 * power. Drag handlers write units into the slot data in _topItems, then Refresh redraws the top
 * carousel, power and count. PlacedUnits is derived from _topItems on every read and feeds
 * validation, power and the request, so InitializeTop must run before them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Heroes;
using Sh.Rewards;
using Sh.Rooms;
using static Sh.Settings.Room.Types;
using Sh.UnityUI.Dialogs.Crusade.CreateSquad;
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI.GuiSystem;
using Sh.Units;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
	public class CrusadeUnitsPage : CreateCrusadeSquadPage
	{
		[SerializeField]
		private CrusadeSquadCarousel _topCarousel;
		[SerializeField] 
		private Text _powerValue;
		[SerializeField]
		private Text _capacityValue;
		[SerializeField] 
		private CrusadeUnitsManagementCarousel _bottomCarousel;
		[SerializeField]
		private RectTransform _bottomBack;

		private List<CrusadeSquadUnitCarouselItemData> _topItems;
		private List<Unit> _defaultUnits;

		protected void OnDestroy()
		{
			// Heroes are read only when our normal location exists.
			if (!Game.IsOurNormalLocation()) return;
			IHeroData heroData = Game.Instance.Location.Heroes.GetHero();
			if (heroData != null)
			{
				heroData.PowerChanged -= RefreshPower;
			}
		}

		public override bool SelectedListFilled()
		{
			if (_topItems == null) return false;
			var placed = PlacedUnits.Count;
			// Full when every slot is used or every eligible unit is placed: with MaxUnitsCount 5
			// and only 3 eligible units, 3 placed counts as filled.
			return placed == MaxUnitsCount || placed == GetValidUnits().Count();
		}

		public override void ShowNotFilledWarning(IList<PageType> checkedTypes, Action<IList<PageType>> tryStartCrusade)
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<IncompleteSquadDialog>();
			dialog.InitUnits(Localization.Get("LID.Attention"),
							 Localization.Get("LID.Crusade.CreateSquadDialog.AddMoreUnits"),
							 Localization.Get("LID.Window.AddSpell.CancelButton"),
							 Localization.Get("LID.Window.AddSpell.Ok"));
			// No switches the parent dialog to the units tab; yes adds this page's type to the
			// checked list and calls the start callback again with it.
			dialog.OnYesNo = value =>
			{
				if (!value)
				{
					Main.Instance.GuiManager.TryPerformActionOnActiveDialog<CreateCrusadeSquadDialog>(
						d => d.ChangeBattleTab(BattleInfo.BattleInfoTab.BattleTab.Units));
					return;
				}
				checkedTypes.Add(GetPageType());
				tryStartCrusade(checkedTypes);
			};
		}

		protected override void InitializeTop()
		{
			if (_initialized)
				return;

			// Slots are created once and reused, so their contents survive later initializations.
			if (_topItems == null)
			{
				_topItems = CreateDefaultTopItems();
			}

			_topCarousel.SetRefreshAction(UpdateSlots);
			_topCarousel.Init(_topItems);
			Refresh();

			IHeroData heroData = Game.Instance.Location.Heroes.GetHero();
			if (heroData != null)
			{
				// Unsubscribed again in OnDestroy.
				heroData.PowerChanged += RefreshPower;
			}
		}

		private List<CrusadeSquadUnitCarouselItemData> CreateDefaultTopItems()
		{
			var result = new List<CrusadeSquadUnitCarouselItemData>();

			// The hero slot, if any, comes first; then with MaxUnitsCount 5 and 3 barracks
			// workers, slots 0 to 2 get those workers in order and slots 3 and 4 are empty.
			if (Game.Instance.Location.Heroes.HasHero())
			{
				result.Add(CrusadeSquadUnitCarouselItemData.CreateForHero(Game.Instance.Location.Heroes));
			}

			_defaultUnits = Game.Instance.Location.Rooms.GetRoomByType(Sh.Settings.Room.Types.Type.BARRACKS).GetWorkers().ToList();
			var unitsCount = _defaultUnits.Count();
			for (var i = 0; i < MaxUnitsCount; ++i)
			{
				if (unitsCount > i)
				{
					result.Add(CrusadeSquadUnitCarouselItemData.CreateForUnit(_defaultUnits[i], i, OnDropSlot));
				}
				else
				{
					result.Add(CrusadeSquadUnitCarouselItemData.CreateEmpty(i, OnDropSlot));
				}
			}

			return result;
		}

		private IEnumerable<Unit> GetValidUnits()
		{
			// Eligible units are not queued, not children and not being deported.
			return Game.Instance.Location.Units
					   .ToList()
					   .FindAll(u => !u.InQueue && !u.IsChild() && u.GetMovement().GetMovementType() != UnitMovementStrategy.Type.DEPORTATION);
		}

		protected override void InitializeBottom()
		{
			var units = GetValidUnits();

			var items = new List<CrusadeUnitManagementItemData>();
			foreach (var unit in units)
			{
				var item = new CrusadeUnitManagementItemData(
					unit,
					OnDropSlot,
					new Color32(47, 101, 145, 255),
					StyleType.Crusade);
				items.Add(item);
			}

			items.Sort(SortUnitsByPower);
			_bottomCarousel.SetRefreshAction(UpdateSlots);
			_bottomCarousel.RefreshWithNewData(items, CarouselRefreshStrategy.RememberRectIndex);
			_bottomBack.gameObject.SetActive(true);
		}

		/// <summary>
		/// Clears slots whose unit is gone from the location or being deported, redraws both
		/// carousels and rebuilds the bottom list from current units.
		/// </summary>
		private void UpdateSlots()
		{
			_topItems.ForEach(slot =>
			{
				if (!slot.IsUnitOrUnitSlot()) return;
				Unit unit = slot.GetUnitData().GetUnit();
				if (unit == null) return;

				var newUnit = Game.Instance.Location.Units.GetUnitById(unit.Id);
				if (newUnit == null || newUnit.GetMovement().GetMovementType() == UnitMovementStrategy.Type.DEPORTATION)
					slot.GetUnitData().SetUnit(null);
			});
			_topCarousel.RefreshWithNewData(_topItems, CarouselRefreshStrategy.RememberRectIndex);

			Refresh();
			InitializeBottom();
		}

		private int SortUnitsByPower(CrusadeUnitManagementItemData x, CrusadeUnitManagementItemData y)
		{
			// Sorts by descending power: x 300 and y 500 give 200, so y comes first.
			return y.Power - x.Power;
		}

		private bool OnDropSlot(DragItemBase draggedSlot, DragItemBase interactedSlot)
		{
			var draggedUnitItem = draggedSlot.GetComponentInParent<CrusadeUnitManagementCarouselItem>();
			var draggedSquadSlot = draggedSlot.GetComponentInParent<CrusadeSquadCarouselItem>();

			var interactedSquadSlot = interactedSlot.GetComponentInParent<CrusadeSquadCarouselItem>();

			// Dragged from a squad slot: another unit slot swaps units (A holding U1 and B holding
			// U2 end as A U2, B U1), an empty slot makes a move, and a drop off any squad slot or
			// on a non-unit slot clears the dragged slot. The same slot returns false.
			if (draggedSquadSlot != null && draggedSquadSlot.Data.IsUnitOrUnitSlot())
			{
				if (interactedSquadSlot == null || draggedSquadSlot != interactedSquadSlot)
				{
					Unit draggedUnit = draggedSquadSlot.Data.GetUnitData().GetUnit();
					Unit targetUnit = null;

					if (interactedSquadSlot != null && interactedSquadSlot.Data.IsUnitOrUnitSlot())
					{
						targetUnit = interactedSquadSlot.Data.GetUnitData().GetUnit();
						interactedSquadSlot.Data.GetUnitData().SetUnit(draggedUnit);
						interactedSquadSlot.Init(interactedSquadSlot.Data);
					}

					draggedSquadSlot.Data.GetUnitData().SetUnit(targetUnit);
					draggedSquadSlot.Init(draggedSquadSlot.Data);
					Refresh();
					return true;
				}

				return false;
			}

			// Dragged from the bottom list: it needs a squad slot target, a unit not already
			// placed and not pregnant.
			if (draggedUnitItem == null || interactedSquadSlot == null) return false;

			// Duplicates are caught by unit Id.
			if (AlreadyInSquad(draggedUnitItem.Data.Unit))
			{
				return false;
			}

			if (draggedUnitItem.Data.Unit.IsPregnant())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Window.CreateCrusadeSquad.PregnantForbidden"), Color.red);
				return false;
			}

			// A unit already in the slot is replaced and leaves the squad; for a non-unit slot
			// nothing changes but true is still returned.
			if (interactedSquadSlot.Data.IsUnitOrUnitSlot())
			{
				interactedSquadSlot.Data.GetUnitData().SetUnit(draggedUnitItem.Data.Unit);
			}

			Refresh();
			return true;
		}

		private bool OnDropFailed(DragItemBase draggedSlot, DragItemBase interactedSlot)
		{
			// Handed out by GetDropFailAction: a squad unit dropped where no drop was handled is
			// removed from its slot.
			var draggedSquadSlot = draggedSlot.GetComponentInParent<CrusadeSquadCarouselItem>();
			if (draggedSquadSlot == null || !draggedSquadSlot.Data.IsUnitOrUnitSlot()) return false;

			draggedSquadSlot.Data.GetUnitData().SetUnit(null);
			Refresh();
			return true;
		}

		private bool AlreadyInSquad(Unit unit)
		{
			return PlacedUnits.Any(item => item.Id == unit.Id);
		}

		public override void PutDataIntoRequest(CreateCrusadeSquadBuilder builder)
		{
			// Ids are sent in slot order.
			builder.Units = PlacedUnits.Select(unit => unit.Id)
			                           .ToList();
		}

		private int MaxUnitsCount => DataHelper.Crusade.MaxUnitsCount;

		public override bool MinCountPlaced
		{
			get
			{
				if (_topItems == null) return false;
				var placed = PlacedUnits.Count;
				// With MinUnitsCount 3, three placed units are enough.
				return placed >= MinCountForSquad;
			}
		}

		public override int MinCountForSquad => DataHelper.Crusade.MinUnitsCount;

		protected override Func<DragItemBase, DragItemBase, bool> GetDropFailAction() => OnDropFailed;

		private void Refresh()
		{
			_topCarousel.Refresh(CarouselRefreshStrategy.RememberRectIndex);
			// PlacedUnits builds a new list on each read, so it is read once here.
			var placed = PlacedUnits;
			RefreshPower();
			_capacityValue.text = $"{placed.Count}/{MaxUnitsCount}";
		}

		private void RefreshPower()
		{
			// Also the hero's PowerChanged handler, so hero power changes update this label.
			_powerValue.text = StringUtils.FormatInt(Sh.Units.Power.PowerHelper.FromUnitsWithHeroFromLocation(PlacedUnits, false));
		}

		public void OnAutomaticallyFillButtonClicked()
		{
			// _defaultUnits is filled only when the default slots are built, so it is loaded here
			// otherwise.
			if (_defaultUnits == null)
			{
				_defaultUnits = Game.Instance.Location.Rooms.GetRoomByType(Sh.Settings.Room.Types.Type.BARRACKS).GetWorkers().ToList();
			}

			var recommendedLevel = DataHelper.Crusade.GetRecommendedFighterLevel();

			// Only unit slots are passed; the candidates are the bottom list entries.
			var units = _topItems
				.Where((data, i) => data.IsUnitOrUnitSlot())
				.Select(data => data.GetUnitData());
			var candidates = _bottomCarousel.GetDataList()
				.Select(z => z as IUnitManagementItemData);
			
			var result = UnitsUtils.SetRecommendedUnitsFromCandidates(
				_defaultUnits, 
				units,
				candidates, 
				recommendedLevel);

			if (!result)
			{
				// The failure message shows only while some slot with unit data is still empty;
				// otherwise the view just refreshes.
				if (_topItems.Any(z => z.GetUnitData() != null && z.GetUnitData().GetUnit() == null))
				{
					Main.Instance.GuiManager.ShowMessage(
						Localization.Get("LID.Crusade.CreateSquad.NoMoreFighters", recommendedLevel));
					return;
				}
			}

			Refresh();
		}

		public void OnFillWithPreviousButtonClicked()
		{
			// The previous squad is resolved against the current bottom list and consumed from its
			// front.
			var prevSquad = Main.Instance.Session.CrusadeManager.PreviousSquad.GetSquad(_bottomCarousel.GetDataList());
			
			if (prevSquad.Count == 0)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Crusade.CreateSquadDialog.NoPreviousSquad"));
				return;
			}

			// Each unit slot is cleared, then gets the next previous unit: with 2 previous units
			// and 5 slots, the first two are filled and three stay empty.
			foreach (var unit in _topItems)
			{
				if(!unit.IsUnitOrUnitSlot()) continue;
				
				unit.GetUnitData().SetUnit(null);
				if (prevSquad.Count != 0)
				{
					unit.GetUnitData().SetUnit(prevSquad.First.Value.Unit);
					prevSquad.RemoveFirst();
				}
			}

			Refresh();
		}

		/// <summary>
		/// Only unit slots holding a unit, in slot order; recomputed on every read.
		/// </summary>
		private IList<Unit> PlacedUnits =>
			_topItems
				.FindAll(item => item.IsUnitOrUnitSlot() && item.GetUnitData().GetUnit() != null)
				.Select(unit => unit.GetUnitData().GetUnit()).ToList();
	}
}
