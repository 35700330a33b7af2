/*
 * Shows a chest unlocked by watching ads: its reward pack, the reward for each view and the watch
 * progress. The main button switches between watch, cooldown and open content according to the
 * chest's state. The state is re-read when the advertising manager reports a change and, while a
 * cooldown runs, on each time step, which also refreshes the countdown. Init subscribes to static
 * advertising events and the time updater, and OnDestroy removes those handlers. Clicks are routed
 * by the cached state to showing an ad, opening the chest or a message.
 */
using System;
using System.Collections.Generic;
using Sh.Ad;
using Sh.Rewards;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Chests
{
	public class AdsChestContentInfoDialog : BaseDialog, IPurchaseInfoDialog, IDialogWithBottomContent
	{
		[SerializeField]
		private Image _chestIcon;

		[SerializeField]
		private Text _chestName;

		[SerializeField]
		private VerticalLayoutGroup _definitelyLayout;

		[SerializeField]
		private VerticalLayoutGroup _definitelyRewardsLayout;
		
		[SerializeField]
		private VerticalLayoutGroup _probablyLayout;

		[SerializeField]
		private VerticalLayoutGroup _probablyRewardsLayout;

		[SerializeField]
		protected ScrollRect _scroll;

		[SerializeField]
		private Text _hintLabel;

		[SerializeField]
		private Text _intervalHintLabel;

		[SerializeField]
		private RectTransform _rewardHintLayout;

		[SerializeField]
		private PriceView _rewardPricePrefab;
		
		[SerializeField]
		private ValueProgressBar _progress;

		[SerializeField]
		private Button _buyButton;

		[SerializeField]
		private RectTransform _openButtonContent;

		[SerializeField]
		private RectTransform _watchButtonContent;

		[SerializeField]
		private RectTransform _cooldownButtonContent;

		[SerializeField]
		private Text _cooldownText;

		private AdsChestGoodEntity _good;

		/// <summary>
		/// A cached copy of the chest state that drives the button content and click handling;
		/// Refresh and OnTimeStepTick update it.
		/// </summary>
		private AdsChestGoodEntity.AdsChestState _currentState;

		/// <summary>
		/// Reward hint views keyed by resource type. InitHints fills them and ShowFlyingRewards
		/// uses them as start points for the collect animation.
		/// </summary>
		private Dictionary<ResourceType, GameObject> _rewards;

		public void Init(AdsChestGoodEntity adsChest)
		{
			_good = adsChest;

			// These events are static, so the handlers must be removed in OnDestroy.
			AdvertisingVideoManager.AdvertisingStatesChanged += Refresh;
			AdvertisingVideoManager.RewardsReceived += ShowFlyingRewards;

			_chestIcon.sprite = _good.Chest.GetIcon();
			_chestName.text = Localization.Get(_good.Chest.Name);

			_currentState = _good.State;
			Main.Instance.TimeUpdater.TimeStepPerformed += OnTimeStepTick;

			var rewardPack = DataHelper.RewardPacks.GetRewardPack(_good.Chest.RewardPackId).RewardPack;
			var rewards = ChestContentInfoDialogLogic.ProcessPack(rewardPack, false, ChestContentLogicContext.Default);

			// The same processed pack feeds both blocks: guaranteed first, then possible.
			InitRewards(rewards, false);
			InitRewards(rewards, true);

			InitHints();

			RefreshContent();

			// A value of 1 scrolls the list to its top.
			_scroll.verticalNormalizedPosition = 1f;
			_buyButton.gameObject.SetActive(!adsChest.LockedForSale());
		}

		private void ShowFlyingRewards(int advertisingId)
		{
			// The event is global, so only videos for this chest's advertising id start the
			// animation.
			if (_good.AdvertisingId != advertisingId)
			{
				return;
			}

			foreach (var keyValuePair in _good.GetWatchingReward())
			{
				// Keys come from the same GetWatchingReward source that InitHints used to fill the
				// dictionary.
				var rewardObject = _rewards[keyValuePair.Key];

				CollectedResourcesFlight.Start(rewardObject, keyValuePair.Key, keyValuePair.Value, gameObject);
			}
		}

		private void Refresh()
		{
			_currentState = _good.State;
			RefreshContent();
		}

		private void RefreshContent()
		{
			_progress.SetProgress(_good.MaxWatchCount, _good.WatchedCount);

			ChangeState();
			SetCooldownText();
		}

		private void OnTimeStepTick()
		{
			// Only the end of a cooldown is detected here; other state changes arrive through
			// AdvertisingStatesChanged.
			if (_currentState == AdsChestGoodEntity.AdsChestState.UnderCooldown && _good.CooldownLeftTime <= 0)
			{
				var newState = _good.State;

				if (newState != _currentState)
				{
					_currentState = newState;

					ChangeState();
				}
			}

			// Runs on every tick so the countdown text stays current.
			SetCooldownText();
		}

		private void SetCooldownText()
		{
			if (_currentState == AdsChestGoodEntity.AdsChestState.UnderCooldown)
			{
				_cooldownText.text = DateUtils.FormatTimer(_good.CooldownLeftTime);
			}
		}

		private void ChangeState()
		{
			_openButtonContent.gameObject.SetActive(_currentState == AdsChestGoodEntity.AdsChestState.CanClaimChest);

			// NotAvailable and WaitingServer keep the watch content visible, and OnButtonClick
			// answers them with a message.
			_watchButtonContent.gameObject.SetActive(_currentState == AdsChestGoodEntity.AdsChestState.CanWatch 
				|| _currentState == AdsChestGoodEntity.AdsChestState.NotAvailable || _currentState == AdsChestGoodEntity.AdsChestState.WaitingServer);
			
			_cooldownButtonContent.gameObject.SetActive(_currentState == AdsChestGoodEntity.AdsChestState.UnderCooldown);

			// Desaturation only changes the button's look; clicks are still handled.
			var desaturateBuyButton = _currentState == AdsChestGoodEntity.AdsChestState.NotAvailable 
										|| _currentState == AdsChestGoodEntity.AdsChestState.UnderCooldown
										|| _currentState == AdsChestGoodEntity.AdsChestState.WaitingServer;
			
			Desaturation.SetDesaturated(_buyButton.gameObject, desaturateBuyButton);
		}

		private void InitHints()
		{
			var advertisingById = DataHelper.Advertising.GetAdvertisingById(_good.AdvertisingId);

			// Integer division gives whole hours, e.g. 5400 seconds shows 1. A missing advertising
			// entry shows 0.
			_intervalHintLabel.text = Localization.Get("LID.AdsChest.IntervalHInt", advertisingById != null ? advertisingById.WatchCooldownSec / 3600 : 0);
			_hintLabel.text = Localization.Get("LID.AdsChest.CountHint", _good.MaxWatchCount);

			_rewards = new Dictionary<ResourceType, GameObject>();

			foreach (var keyValuePair in _good.GetWatchingReward())
			{
				var price = Instantiate(_rewardPricePrefab);

				price.Init(keyValuePair.Key, keyValuePair.Value, false, true, true);
				price.transform.SetParent(_rewardHintLayout, false);

				_rewards[keyValuePair.Key] = price.gameObject;
			}
		}

		private void InitRewards(RewardsInfoData rewards, bool optional)
		{
			var rewardsData = optional ? rewards.probablyRewards : rewards.definitelyRewards;
			var layoutGroup = optional ? _probablyRewardsLayout : _definitelyRewardsLayout;
			var layoutTitle = optional ? _probablyLayout : _definitelyLayout;

			if (rewardsData.Count <= 0)
			{
				layoutTitle.gameObject.SetActive(false);
				return;
			}
			
			// The negated comparison sorts by descending weight, heaviest reward first.
			rewardsData.Sort((rev1, rev2) => -rev1.GetSortWeight().CompareTo(rev2.GetSortWeight()));
			foreach (var data in rewardsData)
			{
				var prefab = Main.Instance.SpriteStorages.ChestRewards.GetPrefab(data.GetRewardType());
				if (prefab == null) continue;

				var view = data.CreateView(prefab, false);
				if (view != null)
				{
					view.transform.SetParent(layoutGroup.transform, false);
				}
			}
		}

		public void OnButtonClick()
		{
			// The server-side video stop is checked before any state, including claiming an
			// already earned chest.
			if (!Main.Instance.Session.ServerStop.CanWatchVideo())
			{
				Main.Instance.GuiManager.ShowMessage(Main.Instance.Session.ServerStop.GetStopWatchingVideoDescription());
				return;
			}

			switch (_currentState)
			{
				case AdsChestGoodEntity.AdsChestState.WaitingServer:
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Shop.AdsChest.WaitingServerAnswer"));
					break;

				case AdsChestGoodEntity.AdsChestState.UnderCooldown:
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Shop.AdsChest.CooldownNotification"));
					break;

				case AdsChestGoodEntity.AdsChestState.CanWatch:
					Main.Instance.Session.AdVideoManager.ShowAdvertising(_good.AdvertisingId);
					Hide(false);
					break;

				case AdsChestGoodEntity.AdsChestState.CanClaimChest:
					_good.OpenChest();
					Hide(false);
					break;

				case AdsChestGoodEntity.AdsChestState.NotAvailable:
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Shop.AdsChest.NotAvailable"));
					break;

				default:
					// Any state not listed above throws.
					throw new ArgumentOutOfRangeException();
			}
		}

		private void OnDestroy()
		{
			Main.Instance.TimeUpdater.TimeStepPerformed -= OnTimeStepTick;

			AdvertisingVideoManager.AdvertisingStatesChanged -= Refresh;
			AdvertisingVideoManager.RewardsReceived -= ShowFlyingRewards;
		}

		BuyShopGoodEntityButton IPurchaseInfoDialog.GetPurchaseButton()
		{
			return null;
		}

		public void HideOnPurchase()
		{
			Hide(true);
		}

		public void SetCustomContent(Transform content)
		{
			Logger.Warning("AdsChestContentInfoDialog.SetCustomContent is not implemented");
		}
	}
}
