/*
 * Drives the friends tab of a dialog: it shows either a login/invite block or a connected block,
 * the progress toward the gift-sending reward, how many gifts can still be sent, the
 * received-gifts entry point and the friends carousel. Start subscribes to login, gift and friends
 * events and draws the first state, and OnDestroy removes the same four handlers. UpdateTop and
 * UpdateBottom each call CheckInterval before they read the gift state. While the send limit is
 * reached, OnEnable keeps a single coroutine pending that redraws everything once the limit
 * interval ends.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Screens;
using Sh.UnityUI.ProgressBars;

namespace Sh.UnityUI
{
	/// <summary>
	/// Needs Main.Instance.Session and its managers to exist before Start runs, because every
	/// refresh reads them.
	/// </summary>
	public class FriendsPage : AbstractRatingPage
	{
		[SerializeField] private FriendsCarousel _friendsCarousel;
		[SerializeField] private GameObject _progressRewardBlock;
		[SerializeField] private BaseProgressBar _progressBarReward;
		[SerializeField] private RectTransform _canSendGiftBlock;
		[SerializeField] private Text _giftsCountValue;
		[SerializeField] private RectTransform _canSendGiftsPremiumButton;
		[SerializeField] private RectTransform _cantSendGiftsPremiumButton;
		[SerializeField] private GameObject _cantSendGiftsBlock;
		[SerializeField] private Timer _cantSendTimer;
		[SerializeField] private GameObject _takeGiftsBlock;
		[SerializeField] private MainScreenCounter _giftsCounter;
		[SerializeField] private Text _sendRewardProgressText;
		[SerializeField] private Text _sendRewardText;
		[SerializeField] public GameObject RewardAnimationPoint;

		[SerializeField] private GameObject _connectedBlock;
		[SerializeField] private GameObject _unconnectedBlock;
		[SerializeField] private Image _friendsScrollBack;
		[SerializeField] private GameObject _waitForResponse;

		/// <summary>
		/// Dialog that contains this page; it is hidden when the received-gifts dialog opens.
		/// </summary>
		[SerializeField] private BaseDialog _owner;

		#region UI events
		public void OnFacebookLoginClick()
		{
			FacebookManager.Login();
		}

		public void OnFacebookInviteClick()
		{
			FacebookManager.Invite();
		}

		public void OnTakeGiftsClick()
		{
			Main.Instance.GuiManager.ShowDialog<FriendsGiftsDialog>();
			// The gifts dialog is opened first, then the dialog holding this page is hidden.
			_owner.Hide(false);
		}
		#endregion

		#region Black box
		private void OnFacebookGiftMessageSent()
		{
			UpdateTop();
			UpdateFriendsCarousel();
		}

		private void UpdateFriendsCarousel()
		{
			// Returning here leaves _waitForResponse active, so the waiting indicator stays until
			// the friends manager is initialized.
			if (!Main.Instance.Session.FriendsManager.IsInitialized())
			{
				return;
			}

			var friends = Main.Instance.Session.FriendsManager.Friends;
			_waitForResponse.SetActive(false);

			if (friends != null)
			{
				// The scroll background shows only for short lists: 3 friends enables it, 5
				// friends disables it.
				_friendsScrollBack.enabled = friends.Count <= 4;
				_friendsCarousel.RefreshWithNewData(friends, CarouselRefreshStrategy.RememberRectIndex);
			}
		}

		public void OnSendClick(FindFriendsResponse.Types.SocialFriend data)
		{
			var giftManager = Main.Instance.Session.GiftsManager;

			//check limit
			if (giftManager.GiftSendLimitReached)
			{
				// The message includes the time left in the interval, computed as the interval
				// finish time minus the current server time.
				Main.Instance.GuiManager.ShowMessage(
					Localization.Get("LID.Friends.CannotSendMoreGifts") + "\n" +
					Localization.Get("LID.Friends.GiftsAvailableIn") + " " + DateUtils.FormatSeconds(giftManager.IntervalFinishTime - GameTime.ServerTime, 2));

				return;
			}

			// Only the server path refreshes the top block and carousel right here; the Facebook
			// path performs no refresh in this method.
			if (data.AccountType == AccountType.FACEBOOK)
			{
				// Sending through facebook SDK
				Main.Instance.Session.GiftsManager.SendViaFacebook(data);
			}
			else
			{
				// Sending through our server
				Main.Instance.Session.GiftsManager.Send(data);
				OnFacebookGiftMessageSent();
			}

			// Re-running OnEnable starts the delayed refresh if this send just reached the limit.
			OnEnable();
		}

		private void UpdateTop()
		{
			var giftManager = Main.Instance.Session.GiftsManager;
			giftManager.CheckInterval();

			_progressRewardBlock.SetActive(true);
			// The bar receives the reward limit and the sent count, and the text shows them as
			// "sent/limit", for example "3/10".
			_progressBarReward.SetProgress(DataHelper.Gifts.GetSentGiftsLimitForReward(), giftManager.SentGiftsForReward);
			_sendRewardProgressText.text = giftManager.SentGiftsForReward + "/" + DataHelper.Gifts.GetSentGiftsLimitForReward();

			if (giftManager.GiftSendLimitReached)
			{
				_canSendGiftBlock.gameObject.SetActive(false);
				_cantSendGiftsBlock.SetActive(true);
				// The timer counts down the seconds remaining until the interval finishes.
				_cantSendTimer.Init(giftManager.IntervalFinishTime - GameTime.ServerTime, null);

				_cantSendGiftsPremiumButton.gameObject.SetActive(
					!Main.Instance.Session.Features.HasFeature(LocationFeature.Types.FeatureType.ADDITIONAL_FRIENDS_GIFT));

				// Makes sure a redraw is scheduled for the moment the limit resets.
				OnEnable();
			}
			else
			{
				_canSendGiftBlock.gameObject.SetActive(true);
				_cantSendGiftsBlock.SetActive(false);
				// Remaining gifts are the limit minus the sent count: a limit of 5 with 2 sent
				// shows 3.
				_giftsCountValue.text = StringUtils.FormatInt(GiftsManager.GetGiftsLimit() - giftManager.SentGiftsCount);

				// The premium upsell button is shown only to players who lack the extra-gifts
				// feature.
				_canSendGiftsPremiumButton.gameObject.SetActive(
					!Main.Instance.Session.Features.HasFeature(LocationFeature.Types.FeatureType.ADDITIONAL_FRIENDS_GIFT));
			}
		}

		/// <summary>
		/// Runs on Unity enable and is also called directly. Any pending coroutine is stopped
		/// first, so at most one delayed refresh is waiting.
		/// </summary>
		private void OnEnable()
		{
			var giftManager = Main.Instance.Session.GiftsManager;
			giftManager.CheckInterval();

			if (giftManager.GiftSendLimitReached)
			{
				if (_updateAfterDelayCoroutine != null)
				{
					StopCoroutine(_updateAfterDelayCoroutine);
				}

				// One extra second makes the refresh fire after the interval ends: a finish 30
				// seconds away gives a 31-second wait.
				_updateAfterDelayCoroutine = UpdateAfterDelay(giftManager.IntervalFinishTime - GameTime.ServerTime + 1);
				StartCoroutine(_updateAfterDelayCoroutine);
			}
		}

		/// <summary>
		/// Pending delayed-refresh coroutine, or null when none is waiting.
		/// </summary>
		private IEnumerator _updateAfterDelayCoroutine = null;
		private IEnumerator UpdateAfterDelay(int delaySeconds)
		{
			yield return new WaitForSeconds(delaySeconds);

			// Cleared before the refresh so that OnEnable, reached again through UpdateTop while
			// the limit still holds, starts a new wait instead of stopping this one.
			_updateAfterDelayCoroutine = null;

			UpdateTop();
			UpdateBottom();
			OnFriendsInfoUpdated();
		}

		private void UpdateBottom()
		{
			var giftManager = Main.Instance.Session.GiftsManager;
			giftManager.CheckInterval();

			// Hidden by default and shown again only when at least one gift has been received.
			_takeGiftsBlock.SetActive(false);

			if (giftManager.ReceivedGifts.Count <= 0)
			{
				return;
			}

			_takeGiftsBlock.SetActive(true);

			//Social integration
			if (!FacebookManager.IsLoggedIn())
			{
				return;
			}

			_giftsCounter.SetCount(giftManager.ReceivedGifts.Count);
		}
		#endregion

		#region Unity
		protected void Start()
		{
			// The hint text embeds the number of sent gifts needed for the reward.
			_sendRewardText.text = Localization.Get("LID.Friends.SendNGiftsToGetReward", DataHelper.Gifts.GetSentGiftsLimitForReward());

			FacebookManager.LoggedInEvent += FacebookLoggedInStateChanged;
			Main.Instance.Session.GiftsManager.OnSentGiftsStateChanged += OnFacebookGiftMessageSent;
			Main.Instance.Session.GiftsManager.OnReceivedGiftsCountChanged += OnNewGiftReceived;
			Main.Instance.Session.FriendsManager.OnFriendsInfoUpdated += OnFriendsInfoUpdated;

			// Evaluates the login state once at start, with fromUserAction false, because the
			// event only reports later changes.
			FacebookLoggedInStateChanged(false);
			OnFriendsInfoUpdated();
		}

		private void OnDestroy()
		{
			FacebookManager.LoggedInEvent -= FacebookLoggedInStateChanged;
			Main.Instance.Session.GiftsManager.OnSentGiftsStateChanged -= OnFacebookGiftMessageSent;
			Main.Instance.Session.GiftsManager.OnReceivedGiftsCountChanged -= OnNewGiftReceived;
			Main.Instance.Session.FriendsManager.OnFriendsInfoUpdated -= OnFriendsInfoUpdated;
		}
		#endregion

		#region Event handlers
		private void FacebookLoggedInStateChanged(bool fromUserAction)
		{
			// The connected view needs both a linked Facebook account and the user-friends
			// permission; either one missing shows the login/invite block.
			if (AccountsManager.Instance.GetLinkedAccount(AccountType.FACEBOOK) == null ||
					!FacebookManager.IsContainsUserFriendsPermission())
			{
				// Not logged in -> Invite/ login block
				_connectedBlock.SetActive(false);
				_unconnectedBlock.SetActive(true);
				_giftsCounter.SetCount(0);
			}
			else
			{
				_connectedBlock.SetActive(true);
				_unconnectedBlock.SetActive(false);

				UpdateTop();
				UpdateBottom();
			}
		}

		private void OnFriendsInfoUpdated()
		{
			UpdateFriendsCarousel();
		}

		private void OnNewGiftReceived()
		{
			UpdateBottom();
		}
		#endregion

		public void OnShowPremiumTooltip()
		{
			if (!DataHelper.PremiumAccountHelper.IsInitialized())
			{
				return;
			}

			// The tooltip is anchored at the can-send premium button.
			var info = Main.Instance.GuiManager.ShowTooltip<AdditionalGiftsFromPremiumTooltip>(GetComponentInParent<GuiBase>(), _canSendGiftsPremiumButton.position);

			var donationGiftProvider = DataHelper.PremiumAccountHelper.GetFeature<AdditionalValueFeatureIntegrator>(LocationFeature.Types.FeatureType.ADDITIONAL_FRIENDS_GIFT);
			// Despite its name, premium holds the default limit. The tooltip gets the default
			// limit and the default plus the premium extra: 5 and 3 give 5 and 8.
			int premium = DataHelper.Gifts.GetDefaultSentGiftsLimit();
			info.Init(premium, premium + donationGiftProvider.GetAdditionalValue());
		}

		#region UI events
		public void OnProgressBarClick()
		{
			// The reward chest depends on the owner's throne room grade.
			int chestId = DataHelper.Gifts.GetRewardChestId(Main.Instance.Session.Owner.ThroneRoomGrade);
			var chest = DataHelper.Chests.GetChest(chestId);
			var window = Main.Instance.GuiManager.ShowDialog<ChestContentInfoDialog>();
			window.InitChestInfo(chest);
		}
		#endregion
	}
}
