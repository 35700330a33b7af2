/*
 * Drives one shop slot that offers a chest earned by watching an ad, switching its bonus panel,
 * cooldown panel and two buttons to match the chest's current state. Awake wires both buttons to
 * the same purchase call, fills the fixed labels and subscribes to the game time step and to
 * advertising state changes; OnDestroy removes both subscriptions. Init stores the owning slot and
 * the chest good and then calls Refresh. Refresh records the state, hides everything, recolors the
 * owner's background and shows the parts for that state. Each time step, UpdateGameTime rewrites
 * the cooldown label and calls Refresh again once an elapsed cooldown has changed the state.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Ad;
using Sh.Settings;
using Sh.UI;
using Sh.UI.Helpers;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	public class PortalAdsChestGoodContent: MonoBehaviour, IPortalShopGoodContent
	{
		[SerializeField]
		private RectTransform _rectTransform = null;

		[SerializeField]
		private Image _chestImage = null;

		[SerializeField]
		private GameObject _bonusView = null;

		[SerializeField]
		private Text _bonusDescriptionLabel = null;

		[SerializeField]
		private Text _bonusValueLabel = null;

		[SerializeField]
		private Image _bonusResourceImage = null;

		[SerializeField]
		private GameObject _cooldownView = null;

		[SerializeField]
		private Text _cooldownDescriptionLabel = null;

		[SerializeField]
		private Text _cooldownValueLabel = null;

		[SerializeField]
		private Button _seeButton = null;

		[SerializeField]
		private Text _seeButtonLabel = null;

		[SerializeField]
		private Button _openButton = null;

		[SerializeField]
		private Text _openButtonLabel = null;

		[SerializeField]
		private Animator _glowAnimator = null;

		private PortalShopGood _owner;
		private AdsChestGoodEntity _chestGood;

		/// <summary>
		/// State as of the last Refresh. UpdateGameTime compares the live state against it, so the
		/// slot is redrawn only when the state has actually changed.
		/// </summary>
		private AdsChestGoodEntity.AdsChestState _lastState;

		/// <summary>
		/// Grey used for both the background and the glow whenever IsDesaturateNeeded is true, in
		/// place of the rarity colors.
		/// </summary>
		private readonly Color _waitForResponseColor = UIUtils.RgbaToColor( 155, 147, 136, 255 );

		protected void Awake()
		{
			// Both buttons call the same handler. Refresh makes at most one of them visible at a
			// time.
			_seeButton.onClick.AddListener( HandlePurchase );
			_seeButtonLabel.text = Localization.Get( "LID.ShopDialog.AdsChest.WatchButton" );

			_openButton.onClick.AddListener( HandlePurchase );
			_openButtonLabel.text = Localization.Get( "LID.ShopDialog.AdsChest.OpenButton" );

			_bonusDescriptionLabel.text = Localization.Get( "LID.AdsChest.Bonus" );
			_cooldownDescriptionLabel.text = Localization.Get( "LID.AdsChest.UnderCooldown" );

			// These subscriptions are undone in OnDestroy, so a destroyed slot no longer receives
			// time steps or ad state changes.
			Main.Instance.TimeUpdater.TimeStepPerformed += UpdateGameTime;
			AdvertisingVideoManager.AdvertisingStatesChanged += Refresh;
		}

		protected void OnDestroy()
		{
			Main.Instance.TimeUpdater.TimeStepPerformed -= UpdateGameTime;
			AdvertisingVideoManager.AdvertisingStatesChanged -= Refresh;
		}

		public RectTransform GetRectTransform()
		{
			return _rectTransform;
		}

		public void SetActive( bool active )
		{
			gameObject.SetActive( active );
		}

		public bool UseCustomColors()
		{
			return true;
		}

		/// <summary>
		/// True before Init and in the WaitingServer, UnderCooldown and NotAvailable states. The
		/// colors and the owner's background are then greyed instead of following the chest rarity.
		/// </summary>
		private bool IsDesaturateNeeded()
		{
			return _chestGood == null ||
			       _chestGood.State == AdsChestGoodEntity.AdsChestState.WaitingServer ||
			       _chestGood.State == AdsChestGoodEntity.AdsChestState.UnderCooldown ||
			       _chestGood.State == AdsChestGoodEntity.AdsChestState.NotAvailable;
		}

		public Color GetSlotBackgroundColor()
		{
			// The rarity table is read only when IsDesaturateNeeded is false, and that requires
			// _chestGood to be set.
			return IsDesaturateNeeded() ? _waitForResponseColor : PortalShopGood.SlotBackgroundColors[_chestGood.Chest.Rarity];
		}

		public Color GetGlowColor()
		{
			return IsDesaturateNeeded() ? _waitForResponseColor : PortalShopGood.SlotGlowColors[_chestGood.Chest.Rarity];
		}

		public string GetLocalizedName()
		{
			return Localization.Get( _chestGood.Chest.Name);
		}

		public void Init( PortalShopGood owner, IShopGoodEntity shopGood )
		{
			UIUtils.SetAnchorsToFullRect( _rectTransform );
			_owner = owner;

			// The direct cast throws InvalidCastException if the owner passes a good of another
			// type.
			AdsChestGoodEntity chestGood = (AdsChestGoodEntity)shopGood;
			_chestGood = chestGood;
			_chestImage.sprite = _chestGood.Chest.GetIcon();

			// Draws the initial state right away rather than waiting for an advertising state
			// event.
			Refresh();
		}

		private void HideButtonsAndDecorators()
		{
			if ( _owner == null )
			{
				Logger.Error( "PortalAdsChestGoodContent.HideButtonsAndDecorators: _owner == null" );
				return;
			}

			// Resets the owner and every local panel and button. Each state branch in Refresh then
			// only has to switch on its own parts.
			_owner.HidePrice();
			_owner.HideDecorators( false );

			_bonusView.SetActive( false );
			_cooldownView.SetActive( false );

			_seeButton.gameObject.SetActive( false );
			_openButton.gameObject.SetActive( false );
		}

		private void ShowCanWatchContent()
		{
			ShowBonusView();
			ShowSeeButton();
		}

		private void ShowUnderCooldownContent()
		{
			// Fills the cooldown label now rather than on the next time step, so the panel never
			// appears with stale text.
			UpdateGameTime();

			_cooldownView.SetActive( true );
			ShowSeeButton();
		}

		private void ShowBonusView()
		{
			_bonusView.SetActive( true );
			_glowAnimator.Play("UI_GlowAnimationFast");
			
			// Only the first reward pair is shown. If there are no rewards, the default pair gives
			// "+0" and the default resource key. A reward of 50 of one resource shows "+50" with
			// that resource's icon.
			KeyValuePair<ResourceType, int> pair = _chestGood.GetWatchingReward().FirstOrDefault();
			_bonusValueLabel.text = $"+{pair.Value}";
			_bonusResourceImage.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite( pair.Key );
		}

		private void ShowCantWatchContent()
		{
			_owner.HideDecorators( true );

			ShowSeeButton();
		}

		private void ShowSeeButton()
		{
			_seeButton.gameObject.SetActive( true );
		}

		private void ShowCanClaimRewardContent()
		{
			_owner.HideDecorators( true );

			ShowOpenButton();
		}

		private void ShowOpenButton()
		{
			_openButton.gameObject.SetActive( true );
		}

		public void Refresh()
		{
			if ( _chestGood == null )
			{
				Logger.Error( "PortalAdsChestGoodContent.Refresh: _chestGood == null" );
				return;
			}
			// Stored before drawing so that UpdateGameTime compares against the state that is
			// actually on screen.
			_lastState = _chestGood.State;

			HideButtonsAndDecorators();

			// The owner greys its background in the same states in which this content's colors are
			// greyed.
			_owner.RefreshBackground( IsDesaturateNeeded() );

			switch ( _chestGood.State )
			{
			case AdsChestGoodEntity.AdsChestState.CanWatch:
				ShowCanWatchContent();
				break;

			case AdsChestGoodEntity.AdsChestState.UnderCooldown:
				ShowUnderCooldownContent();
				break;

			case AdsChestGoodEntity.AdsChestState.CanClaimChest:
				ShowCanClaimRewardContent();
				break;

			// WaitingServer, NotAvailable and any other state not listed above show only the watch
			// button, with the owner's decorators hidden.
			default:
				ShowCantWatchContent();
				break;
			}
		}

		public void CorrectOfferDiscountImage( Image discountImage, Text discountText )
		{
			//skip correction
		}

		private void HandlePurchase()
		{
			// Ignores clicks made before Init has supplied a good.
			if ( _chestGood != null )
			{
				_chestGood.TryPurchase();
			}
		}

		private void UpdateGameTime()
		{
			// Polls only while the slot shows the cooldown. For example, if the remaining time
			// reaches 0 and the state now reads CanWatch, the slot is redrawn with the bonus view.
			// If the state has not moved yet, the check repeats on the next step.
			if ( _lastState == AdsChestGoodEntity.AdsChestState.UnderCooldown )
			{
				if ( _chestGood.CooldownLeftTime <= 0 )
				{
					AdsChestGoodEntity.AdsChestState curState = _chestGood.State;
					if ( curState != _lastState )
					{
						_lastState = curState;
						Refresh();
					}
				}
			}

			// Runs on every time step in every state, although the label is visible only while the
			// cooldown panel is shown.
			_cooldownValueLabel.text = DateUtils.FormatSeconds( _chestGood.CooldownLeftTime, 2 );
		}
	}
}
