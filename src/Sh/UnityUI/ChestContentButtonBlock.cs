/*
 * Drives a chest dialog's button area. UpdateButtonState chooses between the open button, a buy
 * button for a non-empty price, and a timer button while a delay runs. The block also shows the
 * clan reward status and hosts custom content. The buy button is created lazily, so
 * UpdateButtonState must run before GetBuyButton can return one.
 */
using System;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
	[Serializable]
	public class ChestContentButtonBlock
	{
		[SerializeField]
		private GameObject _buttonsHolder;

		[SerializeField]
		private Button _openButton;

		[SerializeField]
		private Button _timerButton;
		
		[SerializeField]
		private Timer _timer;

		[SerializeField]
		private global::Sh.UnityUI.Dialogs.Chests.ChestContentClanRewardsBlock _clanRewardsInfo;

		[SerializeField]
		private RectTransform _customContentHolder;

		private BuyShopGoodEntityButton _buyButton;
		private bool _needCreateBuyButton;

		/// <summary>
		/// Returns null unless the last UpdateButtonState saw a real price and no delay. The first
		/// successful call creates the button under the buttons holder and caches it for later
		/// calls.
		/// </summary>
		public BuyShopGoodEntityButton GetBuyButton()
		{
			if (!_needCreateBuyButton)
			{
				return null;
			}

			return _buyButton ?? (_buyButton = Main.Instance.GuiFactory.CreateGuiInParent<BuyShopGoodEntityButton>(_buttonsHolder.transform));
		}

		public void UpdateButtonState(ResourcesCollection price, int delay)
		{
			var haveRealPrice = price != null && !price.IsEmpty();
			_needCreateBuyButton = haveRealPrice;

			if (delay <= 0)
			{
				if (_buyButton != null)
				{
					_buyButton.gameObject.SetActive(haveRealPrice);
				}

				_openButton.gameObject.SetActive(!haveRealPrice);
				_timerButton.gameObject.SetActive(false);
			}
			else
			{
				if (_buyButton != null)
				{
					_buyButton.gameObject.SetActive(false);
				}
				
				_openButton.gameObject.SetActive(false);
				_timerButton.gameObject.SetActive(true);
				_timer.Init(delay);

				// A running timer overrides the price, so no buy button is created while the delay
				// lasts.
				_needCreateBuyButton = false;
			}
		}

		public void HideButtons()
		{
			if (_buttonsHolder != null)
			{
				_buttonsHolder.SetActive(false);
			}
		}

		/// <summary>
		/// Logs an error when no block is assigned, whereas HideClanRewardsInfo ignores that case
		/// silently.
		/// </summary>
		public void ShowClanRewardsInfo(Clans.ClanResource.ClanResourceRewardChestState chestState, int insufficientResources)
		{
			if (_clanRewardsInfo == null)
			{
				Logger.Error("ChestContentButtonBlock.ShowClanRewardsInfo no clan rewards info");
				return;
			}
			_clanRewardsInfo.Show(chestState, insufficientResources);
		}

		public void HideClanRewardsInfo()
		{
			if (_clanRewardsInfo != null)
			{
				_clanRewardsInfo.Hide();
			}
		}

		public void SetCustomContent(Transform content)
		{
			_customContentHolder.gameObject.SetActive(true);
			content.SetParent(_customContentHolder, false);
		}
	}
}
