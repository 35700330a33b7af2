/*
 * Binds a LotteryController to the dialog through its change, lock and response events. Init asks
 * for the state when the lottery is not yet initialized, then draws once. Refresh rebuilds the
 * prize slots and both prices, RefreshLock sets the buttons and throbber, and Update redraws the
 * time left every frame. A spin click first checks that the player can pay; a response deducts
 * that price locally and opens the prize's reward dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Checkers;
using Sh.Lottery;
using Sh.Rewards;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// A festival lottery: its prizes, the time left and the two spins (for the event resource or
	/// for diamonds) with their prices. While a spin or a state request is in flight the buttons
	/// are off and a throbber shows; the model is redrawn whenever the lottery changes. A spin is
	/// paid when its prize comes, which its reward dialog then gives.
	/// </summary>
	public class LotteryDialog : BaseDialog
	{
		[SerializeField] private RectTransform _prizesContainer;
		[SerializeField] private Text _timeLeftLabel;
		[SerializeField] private PriceView _resourceSpinPrice;
		[SerializeField] private PriceView _diamondSpinPrice;
		[SerializeField] private Button _resourceSpinButton;
		[SerializeField] private Button _diamondSpinButton;
		[SerializeField] private GameObject _throbber;

		private LotteryController _lottery;
		private readonly List<BaseRewardSlot> _prizeSlots = new List<BaseRewardSlot>();
		/// <summary>
		/// The price of the last spin checked by CanPay; OnSpinResponse deducts it, so it must
		/// belong to the spin whose response arrives.
		/// </summary>
		private ResourcesCollection _spinPrice;

		public void Init(LotteryController lottery)
		{
			// Removes the handlers from any previous controller, so a second Init does not
			// subscribe twice.
			Unsubscribe();
			_lottery = lottery;
			_lottery.OnLotteryChanged += Refresh;
			_lottery.OnLockChanged += RefreshLock;
			_lottery.OnResponse += OnSpinResponse;
			if (!_lottery.CurrentLottery.IsInitialized())
			{
				_lottery.ForceRequestLotteryState();
			}
			Refresh();
		}

		public void OnResourceSpinClick()
		{
			if (_lottery != null && !_lottery.IsLocked()
				&& CanPay(_lottery.CurrentLottery.GetEventResourceType(), _lottery.CurrentLottery.GetResourcesSpinPrice(), OnResourceSpinClick))
			{
				_lottery.SpinForEventResource();
			}
		}

		public void OnDiamondSpinClick()
		{
			if (_lottery != null && !_lottery.IsLocked() && CanPay(ResourceType.DIAMOND, _lottery.CurrentLottery.GetDiamondsSpinPrice(), OnDiamondSpinClick))
			{
				_lottery.SpinForDiamond();
			}
		}

		private bool CanPay(ResourceType type, int price, Action onSuccess)
		{
			_spinPrice = new ResourcesCollection(type, price);
			return ComplexChecker.CheckAndShowDialog(CheckerCaseFactory.CreateForHasEnoughResources(_spinPrice), onSuccess);
		}

		private void OnSpinResponse(SpinLotteryRewardResponse response)
		{
			if (response == null)
			{
				return;
			}
			// The spin is paid only here, using the inverted price from the last CanPay as the
			// delta.
			Game.Instance.Location.OurResources.DeltaResources(_spinPrice.Invert());
			// FirstOrDefault gives null when the prize id is not in the current list; the reward
			// is shown anyway.
			ILotteryPrize prize = _lottery.CurrentLottery.GetPrizes().FirstOrDefault(each => each.Id == response.PrizeId);
			RewardsHelper.ShowForReward(response.Reward, ShowRewardDialogContext.CreateForLottery(prize, _lottery.GetLotteryId(), response.Reward, _lottery));
		}

		private void Update()
		{
			if (_lottery != null && _timeLeftLabel != null)
			{
				// Clamped at zero. Example: an end time of 1000 and a server time of 1030 show 0,
				// not -30.
				int left = Mathf.Max(0, _lottery.GetEndTime() - GameTime.ServerTime);
				_timeLeftLabel.text = DateUtils.FormatSeconds(left);
			}
		}

		private void Refresh()
		{
			ILotteryModel model = _lottery.CurrentLottery;
			// Old slots are destroyed even when the model is not ready, leaving the list empty
			// until it is.
			foreach (var slot in _prizeSlots)
			{
				Destroy(slot.gameObject);
			}
			_prizeSlots.Clear();
			if (model != null && model.IsInitialized())
			{
				_prizeSlots.AddRange(RewardSlotGenerator.CreateRewards(model.GetPrizes(), SlotVisualOptions.Default));
				foreach (var slot in _prizeSlots)
				{
					slot.transform.SetParent(_prizesContainer, false);
				}
				_resourceSpinPrice.Init(model.GetEventResourceType(), model.GetResourcesSpinPrice());
				_diamondSpinPrice.Init(ResourceType.DIAMOND, model.GetDiamondsSpinPrice());
			}
			RefreshLock();
		}

		private void RefreshLock()
		{
			ILotteryModel model = _lottery.CurrentLottery;
			bool ready = model != null && model.IsInitialized() && !model.IsFinished() && !_lottery.IsLocked();
			_resourceSpinButton.interactable = ready;
			_diamondSpinButton.interactable = ready;
			if (_throbber != null)
			{
				// The throbber shows while the lottery is locked or the model is missing or
				// uninitialized; a finished lottery only disables the buttons.
				_throbber.SetActive(_lottery.IsLocked() || model == null || !model.IsInitialized());
			}
		}

		private void Unsubscribe()
		{
			if (_lottery != null)
			{
				_lottery.OnLotteryChanged -= Refresh;
				_lottery.OnLockChanged -= RefreshLock;
				_lottery.OnResponse -= OnSpinResponse;
			}
		}

		private void OnDestroy()
		{
			// Removes the handlers so the controller stops calling into a destroyed dialog.
			Unsubscribe();
		}
	}
}
