/*
 * Shows one shop slot for an ad-watch chest: a progress bar counts watched videos against the
 * maximum, and the good's state chooses between the open and watch buttons, the background style
 * and a cooldown timer. PrepareData stores the entity and chest and subscribes to advertising
 * state changes so RefreshContent runs again when they change. Each RefreshContent also rebuilds
 * the bonus timer states on a ShopGoodBonusViewUpdater that Awake adds. Clicks either open the
 * chest, start a video (unless the server has stopped video watching) or open an info dialog about
 * the chest's contents.
 */
using Sh.Ad;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Chests;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class ShopGoodAdsChestContent : ShopGoodContent<AdsChestGoodEntity>
	{
		[SerializeField] private ValueProgressBar _progress;
		[SerializeField] private Image _iconChest;

		[SerializeField] private RectTransform _openButton;
		[SerializeField] private RectTransform _watchButton;
		[SerializeField] private Color _timerColor;
		[SerializeField] private RectTransform _newIcon;
        
		private AdsChestGoodEntity _good;
		private Chest _chest;
		private ShopGoodBonusViewUpdater _bonusViewUpdater;

		private void Awake()
		{
			// Added in Awake so it exists before the first RefreshContent, which calls its Init.
			_bonusViewUpdater = gameObject.AddComponent<ShopGoodBonusViewUpdater>();
		}

		public override ShopGoodContentType GetShopGoodType()
		{
			return ShopGoodContentType.AdsChest;
		}

		public override void RefreshContent()
		{
			if(_chest != null) _iconChest.sprite = _chest.GetIcon();
			_newIcon.gameObject.SetActive(_good.IsNewGood());

			// For example, a maximum of 5 with 2 watched sets the bar to 2 of 5.
			_progress.SetProgress(_good.MaxWatchCount, _good.WatchedCount);

			AdsChestGoodEntity.AdsChestState state = _good.State;
			// The two buttons are exclusive: open only when the chest can be claimed, watch in
			// every other state.
			_openButton.gameObject.SetActive(state == AdsChestGoodEntity.AdsChestState.CanClaimChest);
			_watchButton.gameObject.SetActive(!(state == AdsChestGoodEntity.AdsChestState.CanClaimChest));

			_bonusViewUpdater.Init(CreateBonusViewStates(), OnRefreshView);
		}

		private System.Collections.Generic.IEnumerable<IShopGoodBonusViewState> CreateBonusViewStates()
		{
			// Timer states exist only under cooldown; in any other state null is passed to the
			// updater.
			if (_good.State != AdsChestGoodEntity.AdsChestState.UnderCooldown) return null;

			return new System.Collections.Generic.List<IShopGoodBonusViewState>
			{
				StateLeftTime.CreateForAdsChest(()=>_good.CooldownLeftTime, _timerColor, _timerColor, _good.CooldownLeftTime),
			};
		}

		public override string GetLocalizedName()
		{
			return Localization.Get(_good.Chest.Name);
		}

		public override string GetLocalizedLongDescription()
		{
            return string.Empty;
		}

		protected override void PrepareData(AdsChestGoodEntity shopGood)
		{
			_good = shopGood;
			// Re-subscribed on each PrepareData call, which the base class makes whenever the good id
			// changes; any earlier subscription is removed first, and the last one in OnDestroy.
			AdvertisingVideoManager.AdvertisingStatesChanged -= RefreshContent;
			AdvertisingVideoManager.AdvertisingStatesChanged += RefreshContent;

			_chest = shopGood.Chest;

			OnRefreshView();
		}

		public void OnButtonClick()
		{
			// Video watching can be stopped server-side; the user then gets a message instead of a
			// video.
			if (!Main.Instance.Session.ServerStop.CanWatchVideo())
			{
				Main.Instance.GuiManager.ShowMessage(Main.Instance.Session.ServerStop.GetStopWatchingVideoDescription());
				return;
			}
			AdPiligrimIronSourceVideoManager.Instance.Show(_good.GetPlacementId());
		}

		private void OnDestroy()
		{
			AdvertisingVideoManager.AdvertisingStatesChanged -= RefreshContent;
		}
		
		public override ShopGoodCommon.BackgroundStateView GetBackgroundState()
		{
			// Cooldown, waiting on the server and unavailable all look disabled; watchable and
			// claimable use the bonus style; any other state value throws.
			switch (_good.State)
			{
				case AdsChestGoodEntity.AdsChestState.UnderCooldown:
				case AdsChestGoodEntity.AdsChestState.WaitingServer:
				case AdsChestGoodEntity.AdsChestState.NotAvailable:
					return ShopGoodCommon.BackgroundStateView.Disabled;
				case AdsChestGoodEntity.AdsChestState.CanWatch:
				case AdsChestGoodEntity.AdsChestState.CanClaimChest:
					return ShopGoodCommon.BackgroundStateView.Bonus;
				default:
					throw new System.ArgumentOutOfRangeException();
			}
		}

		public override void RefreshBonusView(ShopGoodBonusViewController bonusViewController)
		{
			// The bonus area shows only the cooldown timer, so it is hidden in every other state.
			if (_good.State != AdsChestGoodEntity.AdsChestState.UnderCooldown)
			{
				bonusViewController.Hide();
				return;
			}
			
			_bonusViewUpdater.RefreshView(bonusViewController);
		}

		public void OnOpenChestClicked()
		{
			_good.OpenChest();
		}

		public void OnWatchVideoClicked()
		{
			AdsChestContentInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<AdsChestContentInfoDialog>();
			dialog.Init(_good);
		}
	}
}
