/*
 * Lets the player choose units for a clan war squad, then either place it, paying food when
 * required, or replace a squad already on the map. Init stores the callbacks and flags, then
 * RefreshUnits rebuilds the slot row from the units still in slots, or from barracks workers when
 * none remain, and recomputes power and button greying. Drops into a slot go through
 * OnSlotDropped, which validates the unit and updates _slots, the list that GetUnits, RefreshPower
 * and the click handlers all read. Resource and hero power subscriptions are removed in OnDestroy
 * and ReleaseHero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Clans.ClanWars.Restrictions;
using Sh.Heroes;
using Sh.Rooms;
using Sh.Settings;
using Sh.UI;
using Sh.Units;
using Sh.Units.Power;
using Sh.Utils.Log;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using UnityEngine;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;
using Color = UnityEngine.Color;
using Localization = Sh.Localization;
using Logger = Sh.Utils.Log.Logger;
using Object = UnityEngine.Object;
using Sh.Checkers;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;

namespace Sh.UnityUI.Dialogs.ClanWars
{
	public class CreateClanWarSquadDialog : BaseDialog
	{
		[SerializeField]
		private PageControlUnits _units;
		[SerializeField]
		private TourneySquadWarriorSlot _slotPrefab;
		[SerializeField]
		private HeroSlotView _heroSlotPrefab;
		[SerializeField]
		private HorizontalLayoutGroup _slotsContainer;
		[SerializeField]
		private ScrollRect _unitsScroll;
		[SerializeField]
		private Text _powerValue;
		[SerializeField]
		private PriceView _price;
		[SerializeField]
		private RectTransform _placeButton;
		[SerializeField]
		private RectTransform _replaceButton;
		[SerializeField]
		private RectTransform _resourcesBack;
		[SerializeField]
		private ResourceProgressBar _diamonds;
		[SerializeField]
		private ResourceProgressBar _food;
		[SerializeField]
		private RectTransform _powerInfoButton;
		
		/// <summary>
		/// Barracks room; its workers seed the squad when no slot holds a unit.
		/// </summary>
		private RoomBase _room;
		/// <summary>
		/// Slots in display order; the squad is read from their non-empty entries by GetUnits.
		/// </summary>
		private List<TourneySquadWarriorSlot> _slots;
		/// <summary>
		/// Both callbacks receive the chosen unit ids, from OnSendSquadClicked and OnReplaceClicked
		/// respectively.
		/// </summary>
		private Action<IList<int>> _createAction;
		private Action<IList<int>> _replaceAction;
		/// <summary>
		/// Set by InitPrice only in paid mode and deducted on send.
		/// </summary>
		private int _foodPrice;
		private bool _needPay;
		/// <summary>
		/// Picks the place or replace button; replacing is refused unless this is true.
		/// </summary>
		private bool _squadOnMap;
		private int _maxUnitInSquad;
		private ClanWarPointRestrictionsCollection _restrictions;
		/// <summary>
		/// Kept so its PowerChanged handler can be removed before the next rebuild or on destroy.
		/// </summary>
		private IHeroData _hero;

		/// <summary>
		/// Other resource types are ignored, and missing entries read as 0 through Opt. Diamonds
		/// pass the current amount as both arguments, while food passes its max first and current
		/// second.
		/// </summary>
		private void OnResourcesChanged(ResourceType resource)
		{
			if (resource == ResourceType.DIAMOND)
			{
				int currentResourceValue = Game.Instance.Location.LocationOwnerResources.Current.Opt(resource, 0);

				_diamonds.SetProgress(currentResourceValue, currentResourceValue);
			}
			if (resource == ResourceType.FOOD)
			{
				int currentResourceValue = Game.Instance.Location.LocationOwnerResources.Current.Opt(resource, 0);
				int maxResourceValue = Game.Instance.Location.LocationOwnerResources.Max.Opt(resource, 0);

				_food.SetProgress(maxResourceValue, currentResourceValue);
			}
		}

		public void Init(Action<IList<int>> createAction, Action<IList<int>> replaceAction,
			int maxUnits, bool needPay, bool squadOnMap, ClanWarPointRestrictionsCollection restrictions)
		{
			// A wrong location is only logged; setup still continues.
			if (!Game.IsOurNormalLocation())
			{
				Logger.Error("CreateTourneySquadDialog not our location");
			}

			_restrictions = restrictions;
			_createAction = createAction;
			_replaceAction = replaceAction;
			_maxUnitInSquad = maxUnits;
			_needPay = needPay;
			_squadOnMap = squadOnMap;

			_room = Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.BARRACKS);
			// Must exist before RefreshUnits, since GetUnits reads it; on the first call it is
			// empty, so barracks workers fill the squad.
			_slots = new List<TourneySquadWarriorSlot>();

			RefreshUnits();

			InitButtons();
			
			SetResources();
		}

		private void SetResources()
		{
			// Uses the same condition as the removal in OnDestroy, so the two stay paired.
			if(Game.IsOurNormalLocation())
				Game.Instance.Location.LocationOwnerResources.OnResourceChanged += OnResourcesChanged;
			OnResourcesChanged(ResourceType.DIAMOND);
			OnResourcesChanged(ResourceType.FOOD);
			// Paid mode shows the resource background; free mode only hides the food bar.
			if (_needPay)
			{
				_resourcesBack.gameObject.SetActive(true);
			}
			else
			{
				_food.gameObject.SetActive(false);
			}
		}

		private void InitButtons()
		{
			_placeButton.gameObject.SetActive(!_squadOnMap);
			_replaceButton.gameObject.SetActive(_squadOnMap);
			if (_needPay)
			{
				InitPrice();
			}
			else
			{
				_price.gameObject.SetActive(false);
			}
		}

		private void InitPrice()
		{
			// Price depends on the owner's throne room grade and is read once, at Init.
			_foodPrice = DataHelper.ClanWars.GetPriceForThroneLevel(Main.Instance.Session.Owner.ThroneRoomGrade);
			_price.Init(ResourceType.FOOD, _foodPrice, true, true, true);
		}

		/// <summary>
		/// Also set as every slot's refresh action, so it can run many times, and each run rebuilds
		/// all slots.
		/// </summary>
		private void RefreshUnits()
		{
			RecreateUnits();
			RefreshPower();

			_units.Refresh();
			_units.SetPreferredStat(UnitStat.FIGHTER);

			DesaturateButtons();
		}

		private void DesaturateButtons()
		{
			// An empty squad greys both buttons, matching the early return in the click handlers.
			int unitsCount = GetUnits().Count;
			Desaturation.SetDesaturated(_placeButton.gameObject, unitsCount == 0);
			Desaturation.SetDesaturated(_replaceButton.gameObject, unitsCount == 0);
		}

		private void RecreateUnits()
		{
			IList<Unit> squad = GetUnits();
			// Drops units that have left the location. The i-- after RemoveAt re-checks the index
			// now holding the next unit: for [a,b,c] with b gone, c is checked at index 1.
			for (int i = 0; i < squad.Count; i++)
			{
				if (!Game.Instance.Location.Units.Contains(squad[i]))
				{
					squad.RemoveAt(i);

					i--;
				}
			}
			// Fallback workers pass through the same restriction filter as kept units.
			if (squad.Count == 0)
			{
				squad = _room.GetWorkers().ToList();
			}
			for (int i = 0; i < squad.Count; i++)
			{
				if (!_restrictions.CheckForUnit(squad[i]))
				{
					squad.RemoveAt(i);

					i--;
				}
			}
			
			_slots.Clear();
			UIUtils.DestroyChildren(_slotsContainer.transform);
			// Unhooking before re-subscribing keeps a single PowerChanged handler across repeated
			// rebuilds.
			ReleaseHero();
			_hero = Game.Instance.Location.Heroes.GetHero();
			if (_hero != null)
			{
				_hero.PowerChanged += RefreshPower;
				HeroSlotView newSlot = Object.Instantiate(_heroSlotPrefab);
				
				newSlot.SetViewModel(new DefaultHeroSlotViewModel(_hero, HeroSlotGeometryType.CreateSquad)
					.SetOpenMutableDialogOnClickHandler(Game.Instance.Location.Heroes));

				newSlot.transform.SetParent(_slotsContainer.transform, false);
			}
			// Exactly _maxUnitInSquad slots are made, so units beyond that count are left out of
			// the squad: 7 workers with a maximum of 5 leave 2 out.
			for (int i = 0; i < _maxUnitInSquad; i++)
			{
				TourneySquadWarriorSlot newSlot = Object.Instantiate(_slotPrefab);
				newSlot.SetDraggable(false);
				newSlot.SetDropAction(OnSlotDropped);
				if (i < squad.Count)
				{
					newSlot.InitWithUnit(squad[i]);
					// Every filled slot receives the whole squad list.
					newSlot.SetSquadUnits(squad);
				}
				else
				{
					newSlot.InitEmpty(false, null, null);
				}
				newSlot.SetRefreshAction(RefreshUnits);
				_slots.Add(newSlot);

				newSlot.transform.SetParent(_slotsContainer.transform, false);
			}
			
			// The child count includes the hero slot when a hero exists.
			bool needScroll = _slotsContainer.transform.childCount > 6;
			
			UIUtils.SetScrollEnabledAndAlignedAndPreservePosition(needScroll, _unitsScroll, _slotsContainer);
		}

		/// <summary>
		/// Returning false rejects the drop and leaves the target as it was. Checks run in order:
		/// types, duplicate, pregnancy, then restrictions, which show their own notice. An accepted
		/// unit overwrites whatever the target slot held.
		/// </summary>
		private bool OnSlotDropped(DragItemBase draggedSlot, DragItemBase interractedSlot)
		{
			var castedDraggedSlot = draggedSlot as UnitSlot;
			var castedInterractedSlot = interractedSlot as TourneySquadWarriorSlot;
			if (castedDraggedSlot == null || castedInterractedSlot == null)
			{
				Logger.Error("CreateTourneySquadDialog.OnSlotDropped no dragged or interacted");
				return false;
			}

			if (AlreadyInSquad(castedDraggedSlot.GetUnit()))
			{
				return false;
			}

			if (castedDraggedSlot.GetUnit().IsPregnant())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Window.CreateTourneySquad.PregnantForbidden"), Color.red);
				return false;
			}
			
			if (!_restrictions.CheckAndShowNotificationForUnit(castedDraggedSlot.GetUnit()))
			{
				return false;
			}

			castedInterractedSlot.InitWithUnit(castedDraggedSlot.GetUnit());

			IList<Unit> squad = GetUnits();
			
			// Only non-empty slots get the new squad list; the row is not rebuilt here.
			foreach (TourneySquadWarriorSlot slot in _slots)
			{
				if (slot.IsEmpty())
					continue;

				slot.SetSquadUnits(squad);
			}

			RefreshPower();
			DesaturateButtons();

			return true;
		}

		private bool AlreadyInSquad(Unit unit)
		{
			// Matches by Id, not by reference.
			return _slots.Any(item => !item.IsEmpty() && item.GetUnit().Id == unit.Id);
		}

		private void RefreshPower()
		{
			IList<Unit> squad = GetUnits();
			int power = PowerHelper.FromUnitsWithHeroFromLocation(squad, false);
			_powerValue.text = StringUtils.FormatInt(power);
		}

		private IList<Unit> GetUnits()
		{
			IList<Unit> units = _slots.FindAll(item => !item.IsEmpty())
				.Select(item => item.GetUnit()).ToList();
			return units;
		}

		// CALLED FROM UNITY EVENT
		public void OnSendSquadClicked()
		{
			if (GetUnits().Count == 0)
			{
				return;
			}

			if (_needPay)
			{
				var resources = new ResourcesCollection(ResourceType.FOOD, _foodPrice);
				// This method is passed to the checker as its callback; a false result returns
				// before any food is taken.
				if (!ComplexChecker.CheckAndShowDialog(
					CheckerCaseFactory.CreateForHasEnoughResources(resources, null), OnSendSquadClicked))
				{
					return;
				}

				// Food is deducted locally before the create callback runs. With a null callback
				// in paid mode, the food is still taken and the dialog stays open.
				Game.Instance.Location.OurResources.DeltaResources(resources.Invert());

				if (_createAction == null)
				{
					return;
				}
			}

			
			_createAction(GetUnits().Select(item => item.Id).ToList());
			Hide();
		}

		// CALLED FROM UNITY EVENT
		public void OnCancelClicked()
		{
			Hide();
		}

		// CALLED FROM UNITY EVENT
		public void OnReplaceClicked()
		{
			if (GetUnits().Count == 0)
			{
				return;
			}

			// Replacing needs a placed squad and never charges food.
			if (!_squadOnMap)
			{
				Logger.Error("Cant replace squad cause squad was not placed");
				return;
			}

			// With no replace callback the dialog stays open.
			if (_replaceAction != null)
			{
				_replaceAction(GetUnits().Select(item => item.Id).ToList());
				Hide();
			}
		}

		// CALLED FROM UNITY EVENT
		public void OnPowerButtonClicked()
		{
			SimpleTooltip custom = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(this, _powerInfoButton.position);
			custom.Init(Localization.Get("LID.SquadPowerHint"), SimpleTooltip.ArrowPointing.Left, SimpleTooltip.Background.Transparent);
		}

		protected void OnDestroy()
		{
			ReleaseHero();
			if(Game.IsOurNormalLocation())
				Game.Instance.Location.LocationOwnerResources.OnResourceChanged -= OnResourcesChanged;
		}

		private void ReleaseHero()
		{
			if (_hero == null)
				return;
			_hero.PowerChanged -= RefreshPower;
			_hero = null;
		}
		
		public void OnAddDiamondClick()
		{
			Main.Instance.GuiManager.CloseActiveDialogs();
			// Closes every active dialog and switches the location to the shop's diamond category.
			Game.Instance.Location.SetState(new Sh.LocationState.MainStateShop(CategoryType.DIAMOND_CATEGORY));
		}
	}
}
