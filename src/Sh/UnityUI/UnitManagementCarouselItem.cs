/*
 * A carousel cell that shows one unit in either a normal slot or a training slot, names the room
 * the unit works in, and tracks selection. SetOwners must run before Init, because Init reads the
 * page control and carousel for the production flag, drop callback, shown stat and separator. Init
 * subscribes to the page control's selection event to recolor both slots, and Clear and OnDestroy
 * unsubscribe. Awake and OnDestroy lock and unlock the shared unit photo cache as a pair.
 */
using Sh.Units;
using System;
using Sh.Settings;
using static Sh.Settings.Room.Types;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;
using UnityEngine.UI;
using Sh.Units.Photo;

namespace Sh.UnityUI
{
	public class UnitManagementCarouselItem : CarouselItem<Unit>
	{
		[SerializeField]
		private Text _roomName;

		[SerializeField]
		private UnitSlot _unitSlot;

		[SerializeField]
		private UnitTrainSlot _unitTrainSlot;

		[SerializeField]
		private Image _separator;

		private PageControlUnits _pageControl;

		private UnitManagementCarousel _carousel;

		public override Unit Data
		{
			get;
			protected set;
		}

		public void SetOwners(PageControlUnits pageControlUnits, UnitManagementCarousel carousel)
		{
			_pageControl = pageControlUnits;
			_carousel = carousel;
		}

		public override void Init(Unit data)
		{
			this.Data = data;

			this._unitSlot.Init(this.Data, UnitSlot.UnitSlotType.UnitManagemantPanel, _pageControl.IsForProduction);
			// Exactly one of the two slots is active, and both are initialised so either one can
			// be shown.
			this._unitSlot.gameObject.SetActive(!WorkingRoomIsTraining());

			this._unitTrainSlot.Init(this.Data, UnitSlot.UnitSlotType.UnitManagemantPanel, false);
			this._unitTrainSlot.gameObject.SetActive(WorkingRoomIsTraining());

			if (this.Data.GetWorker().CurrentWorkingRoom != null)
			{
				this._roomName.gameObject.SetActive(true);
				this._roomName.text = Localization.Get(this.Data.GetWorker().CurrentWorkingRoom.Room.Name);
			}
			else
			{
				this._roomName.gameObject.SetActive(false);
			}
			
			this.SetSlotDropAction(this._pageControl.OnDropUnitCallback);
			this.RefreshSlotColors();
			this.SetStatValue(this._pageControl.GetUnitStat(this.Data));
			this.ShowSeparator(this._carousel.IsShowSeparatorNeeded(this.Data));
			// Removing the handler before adding it means a reused cell is subscribed once, so a
			// selection change recolors it only once.
			this.RemoveListeners();
			this._pageControl.SelectedUnitChanged += RefreshSlotColors;
		}

		public override void Clear()
		{
			this.RemoveListeners();
		}

		protected void Awake()
		{
			UnitsPhotoContainer.Instance.LockCache();
		}

		private void RemoveListeners()
		{
			// Clear or OnDestroy can run before SetOwners has set the page control.
			if (this._pageControl != null)
			{
				this._pageControl.SelectedUnitChanged -= RefreshSlotColors;
			}
		}

		protected void OnDestroy()
		{
			this.RemoveListeners();
			UnitsPhotoContainer.Instance.UnlockCache();
		}

		private bool WorkingRoomIsTraining()
		{
			// The training slot is chosen only when the unit's worker is in a training room and
			// the unit can force-train or has finished training.
			return this.Data.GetWorker() != null
				&& this.Data.GetWorker().CurrentWorkingRoom != null
				&& this.Data.GetWorker().CurrentWorkingRoom.Room.Type == Room.Types.Type.TRAINING
				&& (this.Data.TrainInfo.CanForceTrain || this.Data.TrainInfo.TrainCompleted());
		}

		private void ShowSeparator(bool show)
		{
			this._separator.gameObject.SetActive(show);
		}

		private void SetSlotDropAction(Func<DragItemBase, DragItemBase, bool> callback)
		{
			// With a null callback, neither slot's drop action is set.
			if (callback == null)
			{
				return;
			}

			this._unitSlot.SetDropAction(callback);
			this._unitTrainSlot.SetDropAction(callback);
		}

		private void SetStatValue(UnitStat stat)
		{
			this._unitSlot.SetStatValue(stat);
			this._unitTrainSlot.SetStatValue(stat);
		}

		private void RefreshSlotColors()
		{
			// The unit is selected only when the page control has a selected id equal to this
			// unit's id; with no selection, both slots show as unselected.
			var isSelected = _pageControl.SelectedUnitId.HasValue && _pageControl.SelectedUnitId.Value == Data.Id;

			_unitSlot.SetSelected(isSelected);
			_unitTrainSlot.SetSelected(isSelected);
		}
	}
}
