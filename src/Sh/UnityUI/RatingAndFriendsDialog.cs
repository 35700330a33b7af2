/*
 * Runs a dialog with three tabs (top rating, clans rating and friends), each paired with a page in
 * _pages by PageType. Awake builds the tabs and shows the rating page. Tab clicks then come back
 * through OnTabPressed to ShowPage, which shows the matching page and hides all others. Gift-count
 * and Facebook login events keep a badge on the friends tab current. On destroy, the visible page
 * and its toggle are kept in static fields, so RestoreLastState on a later dialog instance can
 * reopen that view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;

namespace Sh.UnityUI
{
	public class RatingAndFriendsDialog : BaseDialog
	{
		[SerializeField]
		private RatingPageControlTab _tabPrefab;

		[SerializeField]
		private PageControl _pageControl;
		[SerializeField]
		private AbstractRatingPage[] _pages;

		private RatingPageControlTab _friendsTab;

		/// <summary>
		/// Static, so these values outlive a single dialog and carry state from one instance's
		/// OnDestroy to the next instance's RestoreLastState.
		/// </summary>
		private static PageType _lastPageType = PageType.Rating;
		private static RatingPage.RatingTopToggleType _lastPageLocation = RatingPage.RatingTopToggleType.Local;

		#region Nested
		[Serializable]
		public enum PageType
		{
			ClansRating,
			Rating,
			Friends
		}
		#endregion

		private void Awake()
		{
			RatingPageControlTab tab = _pageControl.AddTab<RatingPageControlTab>((int) PageType.Rating, Localization.Get("LID.RatingDialog.Top"), _tabPrefab);
			tab.gameObject.name = "TabRating";
			tab.SetIdentifierData(RatingPageType.TopRating);

			RatingPageControlTab clansTab = _pageControl.AddTab<RatingPageControlTab>((int) PageType.ClansRating, Localization.Get("LID.RatingDialog.Clans"), _tabPrefab);
			clansTab.gameObject.name = "TabClansRating";
			clansTab.SetIdentifierData(RatingPageType.TopRating);


			_friendsTab = _pageControl.AddTab<RatingPageControlTab>((int) PageType.Friends, Localization.Get("LID.RatingDialog.Friends"), _tabPrefab);
			_friendsTab.gameObject.name = "TabFriends";
			_friendsTab.SetIdentifierData(RatingPageType.FriendsRating);

			// Assigned only after all three tabs exist, so adding them cannot route into
			// OnTabPressed.
			_pageControl.clickDelegate = OnTabPressed;
			_pageControl.SelectTab((int) PageType.Rating);
			ShowPage(PageType.Rating);
		}

		private void ShowPage(PageType type)
		{
			foreach (AbstractRatingPage page in _pages)
			{
				if (page.PageType == type)
				{
					page.Show();
				}
				else
				{
					page.Hide();
				}
			}
		}

		/// <summary>
		/// Unity runs Awake before Start, so _friendsTab already exists for the immediate badge
		/// refresh below.
		/// </summary>
		protected void Start()
		{
			Main.Instance.Session.GiftsManager.OnReceivedGiftsCountChanged += OnGiftsCountChanged;
			FacebookManager.LoggedInEvent += FacebookLoggedInStateChanged;

			OnGiftsCountChanged();
		}

		private void OnDestroy()
		{
			SaveLastState();
			// Both sources are static or session-wide and outlive this dialog, so the handlers
			// must be removed here.
			Main.Instance.Session.GiftsManager.OnReceivedGiftsCountChanged -= OnGiftsCountChanged;
			FacebookManager.LoggedInEvent -= FacebookLoggedInStateChanged;
		}

		private void FacebookLoggedInStateChanged(bool fromUserAction)
		{
			OnGiftsCountChanged();
		}

		private void OnGiftsCountChanged()
		{
			if (FacebookManager.IsLoggedIn())
			{
				GiftsManager giftManager = Main.Instance.Session.GiftsManager;
				// The badge is capped by LeastTakeAmount: with 5 and 12 received gifts it shows 5.
				_friendsTab.SetCount(Math.Min(giftManager.LeastTakeAmount, giftManager.ReceivedGifts.Count));
			}
			else
			{
				_friendsTab.SetCount(0);
			}
		}

		public void OnClosePressed()
		{
			Hide(false);
		}

		public void SelectTab(PageType pageType)
		{
			_pageControl.SelectTab((int)pageType);
		}

		protected virtual void OnTabPressed(PageControlTab tab)
		{
			ShowPage((PageType) tab.GetId());
		}

		private void SaveLastState()
		{
			// Defaults apply when no page is visible. The first visible page wins, and only a
			// RatingPage contributes a toggle value.
			_lastPageType = PageType.Rating;
			_lastPageLocation = RatingPage.RatingTopToggleType.Global;
			foreach (AbstractRatingPage item in _pages)
			{
				if (!item.IsVisible())
				{
					continue;
				}

				_lastPageType = item.PageType;
				RatingPage ratingPage = item as RatingPage;
				if (ratingPage != null)
				{
					_lastPageLocation = ratingPage.ToggleType;
				}

				break;
			}
		}

		public void RestoreLastState()
		{
			SelectTab(_lastPageType);
			foreach (AbstractRatingPage item in _pages)
			{
				if (item.IsVisible() && item is RatingPage)
				{
					((RatingPage) item).ProcessRating(_lastPageLocation);
				}
			}
		}

		public void PlayFriendGiftsRewardAnimation(IList<Reward> rewards)
		{
			if (_friendsTab == null)
			{
				return;
			}

			// First throws InvalidOperationException when no page is visible, so a page must be
			// showing before this is called.
			AbstractRatingPage visiblePage = _pages.First(item => item.IsVisible());

			FriendsPage friendsPage = visiblePage as FriendsPage;
			if (friendsPage != null)
			{
				RewardsManager.PlayEffectsOnGui(friendsPage.RewardAnimationPoint, rewards, gameObject);
			}
			else
			{ 
				RewardsManager.PlayEffectsOnGui(_friendsTab.gameObject, rewards, gameObject);
			}
		}
	}
}
