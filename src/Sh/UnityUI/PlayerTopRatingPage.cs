/*
 * Shows the player leaderboard for either global or local scope and pins the player's own row
 * below the carousel. MakeRequest sends the global or local command based on the inherited toggle.
 * The reply arrives through a static event and is used only when its locale matches the selected
 * scope. It is then wrapped in a container that builds the entry list for the carousel and the
 * own-player row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.ServerInteraction;
using UnityEngine;

namespace Sh.UnityUI
{
	public class PlayerTopRatingPage : RatingPage
	{
		// ===========================================================
		// Constants
		// ===========================================================

		// ===========================================================
		// Fields
		// ===========================================================

		[SerializeField] private CharactersRatingCarousel    _topCarousel;
		/// <summary>
		/// Row for the local player; unlike the clan page, it is shown whatever the player's
		/// rating.
		/// </summary>
		[SerializeField] private PlayersRatingCarouselItem   _localCharacterRating;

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
			// A single event carries replies for both scopes, so OnRatingTopResponse tells them
			// apart by locale.
			PlayersTopRatingCommand.onRatingTopProcess += OnRatingTopResponse;
		}

		private void OnRatingTopResponse(PlayersTopResponse response)
		{
			// Global accepts only replies marked with the global locale constant, while Local
			// accepts any other locale without checking which one.
			if (_toggleType == RatingTopToggleType.Global && response.Locale == PlayersTopRatingCommand.GlobalTopRating ||
			    _toggleType == RatingTopToggleType.Local && response.Locale != PlayersTopRatingCommand.GlobalTopRating)
			{
				// Joins character, clan and entry data from the reply into entries that the
				// carousel and the own-player row can use.
				var ratingContainer = new RatingTopCharacterContainerDefault(response.Locale, response.CharactersWithClansInfo, response.EntriesList);

				var entries = ratingContainer.GetRatingEntriesList();

				SetWaitingForResponseVisibility(false);
				SetRatingEmptyVisibility(entries.Count == 0);

				_topCarousel.Init(entries);
				// The scroll is skipped on an empty list because entries[0] would throw.
				if (entries.Count != 0) _topCarousel.ScrollTo(entries[0], false);

				InitCharacterRatingItem(entries);
			}
		}

		protected override void UnsubscribeFromResponseEvent()
		{
			PlayersTopRatingCommand.onRatingTopProcess -= OnRatingTopResponse;
		}

		// ===========================================================
		// Private Methods
		// ===========================================================

		protected override void MakeRequest()
		{
			switch (_toggleType)
			{
				case RatingTopToggleType.Global:
					PlayersTopRatingCommand.GetGlobalTopRating();
					break;

				case RatingTopToggleType.Local:
					PlayersTopRatingCommand.GetLocalTopRating();
					break;

				default:
					throw new Exception("unknown rating toggle type");
			}
		}

		private void InitCharacterRatingItem(List<RatingTopCharacterContainerDefault.RatingEntry> data)
		{
			// Looks for the local player in the list by matching the character id to Game.Id.
			var entry = data.FirstOrDefault(element => element.Ext.Character.Id == Game.Id);
			if (entry == null)
			{
				// A player who is not in the list gets a placeholder built from the session owner,
				// with clan data only when in a clan and a position change of 0.
				entry = new RatingTopCharacterContainerDefault.RatingEntry(new RatingTopCharacterContainerDefault.Extension
				{
					Character = Main.Instance.Session.Owner.AsCharacterProto(),
					ClanData = Main.Instance.Session.ClanManager.IsPlayerInClan()
						? Main.Instance.Session.ClanManager.GetPlayerClan()
						: null,
					PositionDelta = 0
				});
				// The largest int value puts the placeholder after every listed place.
				entry.Place = int.MaxValue;
			}
			_localCharacterRating.Init(entry);
			_localCharacterRating.gameObject.SetActive(true);
		}

		protected override void SetWaitingForResponseVisibility(bool visibility)
		{
			base.SetWaitingForResponseVisibility(visibility);

			if (visibility)
			{
				_topCarousel.Clear();
				// While a request is pending, the old list and the own-player row are hidden so
				// they don't show stale data.
				_localCharacterRating.gameObject.SetActive(false);
			}
		}
	}
}
