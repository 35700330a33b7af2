/*
 * Connects a squad-building presenter to the screen. The dialog implements ICoopCreateSquadView
 * explicitly, so its setters are reachable only through that interface, and it forwards labels,
 * button handlers, unit lists and drop handling to its widgets. A companion carousel passes itself
 * and a shared refresh action to each prepared unit item. The destroy callback set from outside
 * runs when Unity destroys the dialog object.
 */
using System;
using System.Collections.Generic;
using Sh.Dialogs.Coop;
using Sh.UnityUI.Dialogs.Crusade.CreateSquad;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
	public class CoopCreateSquadCarousel : BaseCarousel<CoopCreateSquadUnitCarouselItemData, CoopCreateSquadUnitCarouselItem>
	{
		/// <summary>
		/// Copied into each item when the item is prepared. Set it before items are prepared,
		/// because later changes do not reach items that were already prepared unless they are
		/// prepared again.
		/// </summary>
		private Action _onRefresh;

		protected override void PrepareRestoredElement(CarouselItem<CoopCreateSquadUnitCarouselItemData> element)
		{
			var unitElement = element as CoopCreateSquadUnitCarouselItem;
			unitElement.SetOwner(this);
			unitElement.SetRefreshAction(_onRefresh);
		}

		public void SetRefreshAction(Action onRefresh)
		{
			_onRefresh = onRefresh;
		}
	}

	public class CoopCreateSquadDialog : BaseDialog, ICoopCreateSquadView
	{
		[SerializeField] private Text _titleLabel;
		[SerializeField] private Text _powerLabel;
		[SerializeField] private Text _capacityDescriptionLabel;
		[SerializeField] private Text _capacityLabel;
		[SerializeField] private Button _fillBestUnitsButton;
		[SerializeField] private Text _fillBestUnitsLabel;
		[SerializeField] private Button _fillPreviousUnitsButton;
		[SerializeField] private Text _fillPreviousUnitsLabel;
		[SerializeField] private Button _submitButton;
		[SerializeField] private Text _submitLabel;
		[SerializeField] private CoopCreateSquadCarousel _topUnits;
		[SerializeField] private CrusadeUnitsManagementCarousel _bottomUnits;
		[SerializeField] private DragItemBase _failDropProcessor;

		private Action _destroyCallback;
		
		void ICoopCreateSquadView.SetTitle(string title)
		{
			_titleLabel.text = title;
		}

		void ICoopCreateSquadView.SetPower(int value)
		{
			_powerLabel.text = value.FormatInt();
		}

		void ICoopCreateSquadView.SetCapacityDescription(string description)
		{
			_capacityDescriptionLabel.text = description;
		}

		void ICoopCreateSquadView.SetCapacity(int current, int max)
		{
			_capacityLabel.text = $"{current}/{max}";
		}

		void ICoopCreateSquadView.SetFillBestUnitsButton(string text, Action clickHandler)
		{
			_fillBestUnitsLabel.text = text;
			// Listeners are cleared first, so calling this again replaces the handler instead of
			// adding a second one. The other two button setters follow the same pattern.
			_fillBestUnitsButton.onClick.RemoveAllListeners();
			_fillBestUnitsButton.onClick.AddListener(() => clickHandler());
		}

		void ICoopCreateSquadView.SetFillPreviousUnitsButton(string text, Action clickHandler)
		{
			_fillPreviousUnitsLabel.text = text;
			_fillPreviousUnitsButton.onClick.RemoveAllListeners();
			_fillPreviousUnitsButton.onClick.AddListener(() => clickHandler());
		}

		void ICoopCreateSquadView.SetSubmitButton(string text, Action clickHandler)
		{
			_submitLabel.text = text;
			_submitButton.onClick.RemoveAllListeners();
			_submitButton.onClick.AddListener(() => clickHandler());
		}

		void ICoopCreateSquadView.SetTopUnits(IList<CoopCreateSquadUnitCarouselItemData> units)
		{
			_topUnits.RefreshWithNewData(units, CarouselRefreshStrategy.RememberRectIndex);
		}

		void ICoopCreateSquadView.SetBottomsUnits(IList<CrusadeUnitManagementItemData> units)
		{
			_bottomUnits.RefreshWithNewData(units, CarouselRefreshStrategy.RememberRectIndex);
		}

		void ICoopCreateSquadView.SetUnitsRefreshAction(Action onRefresh)
		{
			// One action serves both lists. The top carousel copies it into its items at
			// preparation time.
			_topUnits.SetRefreshAction(onRefresh);
			_bottomUnits.SetRefreshAction(onRefresh);
		}

		void ICoopCreateSquadView.SetFailDropAction(Func<DragItemBase, DragItemBase, bool> failDropAction)
		{
			_failDropProcessor.SetDropAction(failDropAction);
		}

		void ICoopCreateSquadView.Close()
		{
			Hide();
		}

		public void SetDestroyCallback(Action callback)
		{
			_destroyCallback = callback;
		}

		protected void OnDestroy()
		{
			// Runs on destruction whether or not Close was called, and does nothing when no
			// callback was set.
			_destroyCallback?.Invoke();
		}
	}
}
