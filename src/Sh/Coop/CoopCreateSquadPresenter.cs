/*
 * Drives the coop squad building dialog. The top carousel holds unit slots, filled first from the
 * barracks workers and padded with empty slots up to the maximum for the owner's throne room
 * grade, with a hero slot in front when a hero exists. The bottom list offers the eligible
 * location units sorted by power. Drag handlers and the fill buttons change the slots, and each
 * change calls Refresh, which recomputes the placed units, power and capacity and pushes both
 * lists to the view. Submitting checks the minimum and maximum counts, hands the placed units to
 * the invite and saves their ids as the previous squad. The hero power subscription made in
 * Prepare is removed when the view reports its destruction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Dialogs.Coop;
using Sh.Heroes;
using Sh.Rooms;
using static Sh.Settings.Room;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Coop;
using Sh.UnityUI.Dialogs.Crusade.CreateSquad;
using Sh.UnityUI.GuiSystem;
using Sh.Units;
using Sh.Units.Power;
using UnityEngine;

namespace Sh.Coop
{
	public class CoopCreateSquadPresenter
	{
		readonly ICoopCreateSquadView view;
		readonly int maxUnitsCount;
		readonly int minUnitsCount;
		List<CoopCreateSquadUnitCarouselItemData> topUnits;
		List<CrusadeUnitManagementItemData> bottomUnits;
		readonly Invites.ICoopInvite invite;
		List<Unit> defaultUnits;


		public CoopCreateSquadPresenter(ICoopCreateSquadView view, Invites.ICoopInvite invite)
		{
			this.invite = invite;
			minUnitsCount = DataHelper.Coop.GetMinUnitsInSquad(Main.Instance.Session.Owner.ThroneRoomGrade);
			maxUnitsCount = DataHelper.Coop.GetMaxUnitsInSquad(Main.Instance.Session.Owner.ThroneRoomGrade);
			// The unit lists are built before the view is stored, and Prepare runs last because it
			// needs both.
			InitUnits();
			this.view = view;
			Prepare();
		}

		void OnViewDestroyed()
		{
			var hero = Game.LocationExists() ? Game.Instance.Location.Heroes.GetHero() : null;
			if(hero != null)
				hero.PowerChanged -= OnHeroChanged;
		}

		void OnHeroChanged()
		{
			RefreshPower();
		}

		void InitUnits()
		{
			InitializeTopUnits();
			InitializeBottom();
		}

		void InitializeBottom()
		{
			var units = GetValidUnits();
			bottomUnits = new List<CrusadeUnitManagementItemData>();
			foreach(var unit in units)
			{
				var item = new CrusadeUnitManagementItemData(unit, DropAction, new Color32(23, 119, 141, 255), StyleType.Default);
				bottomUnits.Add(item);
			}
			bottomUnits.Sort(SortUnitsByPower);
		}

		static int SortUnitsByPower(CrusadeUnitManagementItemData x, CrusadeUnitManagementItemData y)
		{
			// Sorts highest power first. With x at 500 and y at 300 this returns -200, so x comes
			// before y.
			return y.Power - x.Power;
		}

		void InitializeTopUnits()
		{
			var homeUnits = Game.Instance.Location.Rooms.GetRoomByType(Types.Type.BARRACKS);
			defaultUnits = homeUnits.GetWorkers().Select(item => item).ToList();
			topUnits = new List<CoopCreateSquadUnitCarouselItemData>();
			topUnits.AddRange(defaultUnits.Select(e => CoopCreateSquadUnitCarouselItemData.CreateForUnit(e, DropAction)));
			// Pads with empty slots up to the maximum: 3 workers and a maximum of 5 add two empty
			// slots. If there are already as many workers as the maximum, no padding is added.
			for(var i = topUnits.Count; i < maxUnitsCount; i++)
			{
				topUnits.Add(CoopCreateSquadUnitCarouselItemData.CreateForEmptyUnitSlot(DropAction));
			}
			// The hero goes in at index 0 after the padding, so it takes none of the maxUnitsCount
			// unit slots.
			if(Game.Instance.Location.Heroes.HasHero())
				topUnits.Insert(0, CoopCreateSquadUnitCarouselItemData.CreateForHero(Game.Instance.Location.Heroes));
		}

		void UpdateSlots()
		{
			topUnits.ForEach(slot =>
			{
				if(!slot.IsUnitOrUnitSlot()) return;
				var unit = slot.GetUnitData().GetUnit();
				if(unit == null) return;
				var updated = Game.Instance.Location.Units.GetUnitById(unit.Id);
				// Empties slots whose unit no longer exists in the location or is being deported.
				// The bottom list is then rebuilt from the current units.
				if(updated == null || updated.GetMovement().GetMovementType() == UnitMovementStrategy.Type.DEPORTATION)
					slot.GetUnitData().SetUnit(null);
			});
			InitializeBottom();
			Refresh();
		}

		void Prepare()
		{
			view.SetTitle(Localization.Get("LID.Coop.CreateSquadDialog.Title"));
			view.SetCapacityDescription(Localization.Get("LID.Coop.CreateSquadDialog.Capacity"));

			view.SetFillBestUnitsButton(Localization.Get("LID.Coop.CreateSquadDialog.PlaceBestButton.Label"), FillBestUnitsHandler);
			view.SetFillPreviousUnitsButton(Localization.Get("LID.Coop.CreateSquadDialog.PlacePreviousButton.Label"), FillPreviousUnitsHandler);
			view.SetSubmitButton(Localization.Get("LID.Coop.CreateSquadDialog.SubmitButton.Label"), SubmitHandler);

			view.SetFailDropAction(FailDropAction);
			view.SetUnitsRefreshAction(UpdateSlots);
			view.SetDestroyCallback(OnViewDestroyed);

			var hero = Game.LocationExists() ? Game.Instance.Location.Heroes.GetHero() : null;
			if(hero != null)
				hero.PowerChanged += OnHeroChanged;

			Refresh();
		}

		bool FailDropAction(DragItemBase draggedSlot, DragItemBase interactedSlot)
		{
			var top = draggedSlot.GetComponentInParent<CrusadeSquadCarouselItem>();
			// A top unit dropped on no valid target leaves the squad. Bottom items and non-unit
			// slots return false and change nothing.
			if(top == null || !top.Data.IsUnitOrUnitSlot()) return false;
			top.Data.GetUnitData().SetUnit(null);
			Refresh();
			return true;
		}

		bool DropAction(DragItemBase draggedSlot, DragItemBase interactedSlot)
		{
			var bottomItem = draggedSlot.GetComponentInParent<CrusadeUnitManagementCarouselItem>();
			var selectedTopItem = draggedSlot.GetComponentInParent<CoopCreateSquadUnitCarouselItem>();
			var toTopItem = interactedSlot.GetComponentInParent<CoopCreateSquadUnitCarouselItem>();
			// A drag that starts in the top carousel moves units within the squad, and the two
			// slots swap their units. Dropping on anything that isn't a unit slot leaves the
			// source slot empty, because replacedUnit stays null.
			if(selectedTopItem != null)
			{
				if(!selectedTopItem.Data.IsUnitOrUnitSlot()) return false;
				if(toTopItem != null && selectedTopItem == toTopItem)
					return false;
				var selectedTopUnit = selectedTopItem.Data.GetUnitData().GetUnit();
				Unit replacedUnit = null;
				if(toTopItem != null && toTopItem.Data.IsUnitOrUnitSlot())
				{
					replacedUnit = toTopItem.Data.GetUnitData().GetUnit();
					toTopItem.Data.GetUnitData().SetUnit(selectedTopUnit);
					toTopItem.Init(toTopItem.Data);
				}
				selectedTopItem.Data.GetUnitData().SetUnit(replacedUnit);
				selectedTopItem.Init(selectedTopItem.Data);
				Refresh();
				return true;
			}
			if(bottomItem == null || toTopItem == null) return false;
			if(!toTopItem.Data.IsUnitOrUnitSlot()) return false;
			// A unit already placed is refused, so each unit holds at most one slot. A pregnant
			// unit is refused with a message. Any unit already in the target slot is overwritten.
			if(AlreadyInSquad(bottomItem.Data.Unit)) return false;
			if(bottomItem.Data.Unit.IsPregnant())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Window.CreateCrusadeSquad.PregnantForbidden"), Color.red);
				return false;
			}
			toTopItem.Data.GetUnitData().SetUnit(bottomItem.Data.Unit);
			Refresh();
			return true;
		}

		bool AlreadyInSquad(Unit dataUnit)
		{
			return PlacedUnits.Any(item => item.Id == dataUnit.Id);
		}

		void Refresh()
		{
			RefreshPower();
			view.SetCapacity(PlacedUnits.Count, maxUnitsCount);
			view.SetTopUnits(topUnits);
			view.SetBottomsUnits(bottomUnits);
		}

		void RefreshPower()
		{
			view.SetPower(PowerHelper.FromUnitsWithHeroFromLocation(PlacedUnits, false));
		}

		void FillBestUnitsHandler()
		{
			// The helper picks recommended units from the barracks defaults into the unit slots.
			// If no slot ends up filled, a message says nothing was placed.
			var justUnits = topUnits.Where(data => data.IsUnitOrUnitSlot()).Select(data => data.GetUnitData());
			var bottomBusyUnits = bottomUnits.ConvertAll(z => (IUnitManagementItemData)z);
			UnitsUtils.SetRecommendedUnitsFromCandidates(defaultUnits, justUnits, bottomBusyUnits, 0);
			if(!topUnits.Any(item => item.IsUnitOrUnitSlot() && item.GetUnitData().GetUnit() != null))
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.CreateSquadDialog.FillBest.Nothing"));
			}
			Refresh();
		}

		void FillPreviousUnitsHandler()
		{
			var previousSquad = PreviousCoopSquadHelper.GetSquad();
			// An empty or all-pregnant previous squad leaves the slots as they are and shows a
			// message.
			if(previousSquad.Count == 0 || previousSquad.All(item => item.IsPregnant()))
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.CreateSquadDialog.NoPreviousSquad"));
				return;
			}
			// Takes units from the front of the previous squad. A pregnant unit is removed and i
			// steps back, so the same slot tries the next unit. Once the list runs out, the
			// remaining slots are cleared. Example: the squad [pregnant A, B] over two slots puts
			// B in slot one and clears slot two.
			for(var i = 0; i < topUnits.Count; i++)
			{
				var data = topUnits[i];
				if(!data.IsUnitOrUnitSlot()) continue;
				var unit = previousSquad.FirstOrDefault();
				if(unit == null)
					data.GetUnitData().SetUnit(null);
				else
				{
					data.GetUnitData().SetUnit(null);
					if(!unit.IsPregnant())
						data.GetUnitData().SetUnit(unit);
					else i--;
					previousSquad.Remove(unit);
				}
			}
			Refresh();
		}

		void SubmitHandler()
		{
			if(PlacedUnits.Count == 0)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.CreateSquadDialog.SquadEmpty.Warning"));
				return;
			}
			if(PlacedUnits.Count < minUnitsCount)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.CreateSquadDialog.MinUnitsCount.Warning", minUnitsCount));
				return;
			}
			// With a count between the minimum and the maximum, the player must confirm in a
			// yes/no dialog before sending. A full squad is sent at once.
			if(PlacedUnits.Count < maxUnitsCount)
			{
				var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
				dialog.InitYesNoDialog(Localization.Get("LID.Attention"),
					Localization.Get("LID.Coop.CreateSquadDialog.SquadEmpty.Warning"),
					Localization.Get("LID.Yes"),
					Localization.Get("LID.No"));
				dialog.OnYesNo += value =>
				{
					if(value) SendSquadToCoop();
				};
			}
			else
				SendSquadToCoop();
		}

		void SendSquadToCoop()
		{
			// The view closes only after the squad is handed over and its ids are saved.
			invite.SetSquad(PlacedUnits);
			PreviousCoopSquadHelper.SaveSquad(PlacedUnits.Select(item => item.Id).ToList());
			view.Close();
		}

		IList<Unit> PlacedUnits
		{
			get
			{
				// This list is rebuilt on every read from the unit slots, so it always reflects
				// the latest drag.
				return topUnits.Where(item => item.IsUnitOrUnitSlot() && item.GetUnitData().GetUnit() != null).Select(item => item.GetUnitData().GetUnit()).ToList();
			}
		}

		IEnumerable<Unit> GetValidUnits()
		{
			// A unit is eligible when it is not in a queue, is not a child and is not being
			// deported.
			return Game.Instance.Location.Units.ToList().FindAll(u => !u.InQueue && !u.IsChild() && u.GetMovement().GetMovementType() != UnitMovementStrategy.Type.DEPORTATION);
		}
	}
}
