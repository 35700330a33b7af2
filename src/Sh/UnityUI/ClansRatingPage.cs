/*
 * Shows a clan leaderboard in one of two categories (rating or clan wars) and one of two scopes
 * from the base page (global or local), and pins the player's own clan in a row below the
 * carousel. The base page's ProcessRating shows the waiting state and calls MakeRequest, which
 * picks a locale id and sends the command for the current category. Replies come back through the
 * command's static events to OnRatingTop or OnClanWarTop. Each handler drops replies that don't
 * match the current category and scope, then fills the carousel and the own-clan row. _topCategory
 * and the inherited _toggleType are the shared state that both the request and the reply checks
 * read.
 */
using System.Collections.Generic;
using System.Linq;
using Scripts.ServerInteraction.Commands;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Clans;
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class ClansRatingPage : RatingPage
	{
		/// <summary>
		/// Chooses which leaderboard MakeRequest asks for and which reply handler accepts data;
		/// only OnClickByClanWars and OnClickByRating change it.
		/// </summary>
		public enum ClanTopCategoryType
		{
			ClanWars,
			Rating
		}

		// ===========================================================
		// Constants
		// ===========================================================

		// ===========================================================
		// Fields
		// ===========================================================

		[SerializeField] private ClansRatingCarousel    _topCarousel;
		/// <summary>
		/// Row for the player's own clan, kept outside the carousel; it is filled only when that
		/// clan's rating is above zero.
		/// </summary>
		[SerializeField] private ClanRatingCarouselItem _characterRatingItem;
		/// <summary>
		/// Shown and hidden only through SetOwnClanVisible, which also resizes the carousel to
		/// match.
		/// </summary>
		[SerializeField] private RectTransform          _characterRatingItemContainer;

		[SerializeField] private Button _clanWarCategoryButton;
		[SerializeField] private Button _ratingCategoryButton;

		/// <summary>
		/// As an unset enum field this starts at ClanWars, the member with value 0, until a
		/// category button is clicked.
		/// </summary>
		private ClanTopCategoryType _topCategory;

		// ===========================================================
		// Constructors
		// ===========================================================

		// ===========================================================
		// Public Properties & Indexers
		// ===========================================================

		// ===========================================================
		// Public Methods
		// ===========================================================

		// ===========================================================
		// Protected, internal Methods
		// ===========================================================

		protected override void SubscribeToResponseEvent()
		{
			// Both events are attached so a reply for either category reaches this page; the
			// category check inside each handler picks which one is used.
			ClansTopRatingCommand.onRatingTopProcess += OnRatingTop;
			ClansTopRatingCommand.onClanWarTopProcess += OnClanWarTop;
		}

		private void OnRatingTop(ClansTopResponse response)
		{
			// A reply for the category that is not selected is ignored, so a late answer to an
			// earlier category can't replace the list now on screen.
			if (_topCategory != ClanTopCategoryType.Rating)
				return;
			// The scope must match too, so a reply for the other scope is dropped even when its
			// category matches.
			if (!CheckForRatingLocale(response.Locale))
				return;

			var container = new RatingTopClanContainer(response.Locale, response.EntriesList);

			InitRatingCarousel(container.GetRatingEntriesList());
		}

		private void OnClanWarTop(ClanWarTopResponse response)
		{
			if (_topCategory != ClanTopCategoryType.ClanWars)
				return;
			if (!CheckForRatingLocale(response.Locale))
				return;

			var container = new RatingTopClanContainer(response.Locale, response.TopEntriesList);

			InitRatingCarousel(container.GetRatingEntriesList());
		}

		/// <summary>
		/// Global accepts only the global locale id, and Local accepts only the id GetLocaleId
		/// gives now; for example, with Local selected and the player's clan at locale 5, a reply
		/// for locale 5 passes and a global reply fails.
		/// </summary>
		private bool CheckForRatingLocale(int ratingLocale)
		{
			if (_toggleType == RatingTopToggleType.Global && ratingLocale != ClansTopRatingCommand.globalLocaleId)
				return false;
			if (_toggleType == RatingTopToggleType.Local && ratingLocale != GetLocaleId())
				return false;
			return true;
		}

		private void InitRatingCarousel(IList<RatingTopEntry<RatingTopClanContainer.Extension>> data)
		{
			SetWaitingForResponseVisibility(false);
			// The empty label is shown only for a list with zero entries.
			SetRatingEmptyVisibility(data.Count == 0);

			_topCarousel.Init(data);
			// The scroll is guarded because data[0] would throw on an empty list.
			if (data.Count > 0)
				_topCarousel.ScrollTo(data[0], false);

			// The own-clan row is built from the same list, so a clan that is in the top takes its
			// place and rating from the server reply.
			InitOurClanRatingItem(data);
		}

		protected override void UnsubscribeFromResponseEvent()
		{
			ClansTopRatingCommand.onRatingTopProcess -= OnRatingTop;
			ClansTopRatingCommand.onClanWarTopProcess -= OnClanWarTop;
		}

		// ===========================================================
		// Private Methods
		// ===========================================================

		private static int GetLocaleId()
		{
			// A player without a clan falls back to the global id, so Local scope then asks for
			// the same list as Global.
			if (Main.Instance.Session.ClanManager.IsPlayerInClan())
			{
				return Main.Instance.Session.ClanManager.GetPlayerClanSafe()
					.Locale
					.Id;
			}

			return ClansTopRatingCommand.globalLocaleId;
		}

		protected override void MakeRequest()
		{
			// Global always uses the global id; Local uses the player's clan locale, or the global
			// id when there is no clan.
			var ratingLocaleId = _toggleType == RatingTopToggleType.Global ? ClansTopRatingCommand.globalLocaleId : GetLocaleId();

			switch (_topCategory)
			{
				case ClanTopCategoryType.Rating:
					ClansTopRatingCommand.GetRating(ratingLocaleId);
					break;
				case ClanTopCategoryType.ClanWars:
					ClansTopRatingCommand.GetClanWarsRating(ratingLocaleId);
					break;
				default:
					// Reached only by an enum value outside the two declared members.
					throw new System.Exception("unknown clan rating toggle type");
			}
		}

		private void InitOurClanRatingItem(IList<RatingTopEntry<RatingTopClanContainer.Extension>> list)
		{
			if (Main.Instance.Session.ClanManager.IsPlayerInClan())
			{
				var ourClanData = Main.Instance.Session.ClanManager.GetPlayerClan();
				var rating = GetSelectedCategoryRating(ourClanData);

				// Finds the player's clan in the reply by clan id; FirstOrDefault returns null
				// when the clan is not in the list.
				var entry = list.FirstOrDefault(element => element.Ext.Clan.Id == ourClanData.Id);
				if (entry == null)
				{
					// For a clan not in the list, a placeholder is built from local clan data, and
					// the clan-wars entry also takes the rating chosen by
					// GetSelectedCategoryRating.
					var ext = new RatingTopClanContainer.Extension(0, Main.Instance.Session.ClanManager.GetPlayerClan(), _topCategory);

					if (_topCategory == ClanTopCategoryType.Rating)
						entry = new RatingTopClanContainer.RatingEntry(ext);
					else
						entry = new RatingTopClanContainer.ClanRatingEntry(ext, rating);

					// The largest int value puts the placeholder after every listed place.
					entry.Place = int.MaxValue;
				}

				// A rating of zero or less hides the row instead of showing an empty result.
				if (entry.GetRating() > 0)
				{
					_characterRatingItem.Init(entry);
					SetOwnClanVisible(true);
				}
				else
					SetOwnClanVisible(false);
			}
			else
				SetOwnClanVisible(false);
		}

		/// <summary>
		/// Picks the clan's plain rating or its clan-war rating, depending on the selected
		/// category.
		/// </summary>
		private int GetSelectedCategoryRating(IClanDataFull clan)
		{
			return _topCategory == ClanTopCategoryType.Rating
				? clan.Rating
				: clan.ClanWarRating;
		}

		private void SetOwnClanVisible(bool value)
		{
			_characterRatingItemContainer.gameObject.SetActive(value);

			var rect = _topCarousel.transform as RectTransform;

			// The carousel is 597 high when the own-clan row shows and 747 when it is hidden, so
			// the 150 units left free hold the row.
			rect.sizeDelta = new Vector2(rect.sizeDelta.x, value
				? 597
				: 747);
		}

		protected override void SetWaitingForResponseVisibility(bool visibility)
		{
			base.SetWaitingForResponseVisibility(visibility);

			// While waiting, old entries are cleared and the own-clan row is hidden, so data from
			// the last list is not shown during a new request.
			if (visibility)
			{
				_topCarousel.Clear();
				SetOwnClanVisible(false);
			}
		}

		public void OnClickByClanWars()
		{
			// Clicking the category already selected does nothing, so no repeat request is sent.
			if (_topCategory == ClanTopCategoryType.ClanWars) return;
			ProcessCategory(ClanTopCategoryType.ClanWars);
			// ProcessCategory must run first, because ProcessRating calls MakeRequest, which reads
			// _topCategory to choose the command.
			ProcessRating(_toggleType);
		}

		public void OnClickByRating()
		{
			if (_topCategory == ClanTopCategoryType.Rating) return;
			ProcessCategory(ClanTopCategoryType.Rating);
			ProcessRating(_toggleType);
		}

		private void ProcessCategory(ClanTopCategoryType type)
		{
			_topCategory = type;
			// The two category buttons swap the shared active and inactive sprites, so only the
			// selected one looks active.
			_clanWarCategoryButton.image.sprite = _topCategory == ClanTopCategoryType.ClanWars ? _toggleActive : _toggleInactive;
			_ratingCategoryButton.image.sprite = _topCategory == ClanTopCategoryType.Rating ? _toggleActive : _toggleInactive;
		}
	}
}
