/*
 * Page showing a carousel of tourney seasons. Init stores the top-list callback and subscribes
 * Refresh to history and season changes. Refresh asks the manager to reload data if needed, shows
 * the throbber while a history request is pending, and otherwise builds the entries: the current
 * season first when it is active or upcoming, then the finished seasons from newest to oldest.
 * While enabled, a coroutine prompts a current-season refresh every second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Sh.ServerInteraction;
using Sh.Tourney;

using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
	public class TourneyPageSeasons : SlidingDialogPage
	{
		[SerializeField]
		private GameObject _throbber;
		[SerializeField]
		private TourneySeasonsCarousel _carousel;

		private Action<Int32> _showSeasonTopCallback;

		public override String GetCaption()
		{
			return Localization.Get("LID.TourneyDialog.SeasonsPage.Caption");
		}

		public override bool HasInfoButton()
		{
			return false;
		}

		public override void HandleInfoButton(GameObject buttonObject)
		{
		}

		protected void OnEnable()
		{
			this.StartCoroutine(AutoRefreshCoroutine());
		}

		private static IEnumerator AutoRefreshCoroutine()
		{
			while (true)
			{
				// WaitForSecondsRealtime keeps the one-second tick running even when
				// Time.timeScale is zero.
				yield return new WaitForSecondsRealtime(1f);
				Manager.CurrentSeasonState.RefreshCurrentSeasonIfNeeded();
			}
		}

		public void Init(Action<Int32> showSeasonTopCallback)
		{
			this._showSeasonTopCallback = showSeasonTopCallback;

			Manager.History.Changed += this.Refresh;
			Manager.CurrentSeasonState.SeasonChanged += this.Refresh;

			this.Refresh();
		}

		protected void OnDestroy()
		{
			Manager.History.Changed -= this.Refresh;
			Manager.CurrentSeasonState.SeasonChanged -= this.Refresh;
		}

		private void Refresh()
		{
			Manager.History.RefreshSeasonsHistoryIfNeeded();
			Manager.CurrentSeasonState.RefreshCurrentSeasonIfNeeded();
			// While history is loading, only the throbber shows and the carousel keeps its old
			// entries until a later Refresh, such as one raised by History.Changed.
			if (Manager.History.IsWaitingForResponse())
			{
				this._throbber.SetActive(true);
				return;
			}

			this._throbber.SetActive(false);

			List<TourneySeasonCarouselData> carouselRectModels = new List<TourneySeasonCarouselData>();

			if (Manager.CurrentSeasonState.HasActiveSeason() || Manager.CurrentSeasonState.HasTimeToNextSeason())
			{
				// Each entry receives the same callback.
				carouselRectModels.Add(TourneySeasonCarouselData.CreateForCurrentState(this._showSeasonTopCallback));
			}

			carouselRectModels.AddRange(Manager.History.GetSortedFromLastToFirst()
			                                .Select(finishedSeason => TourneySeasonCarouselData.CreateForFinishedSeason(finishedSeason, this._showSeasonTopCallback)));

			this._carousel.RefreshWithNewData(carouselRectModels, CarouselRefreshStrategy.RememberRectIndex);
		}

		/// <summary>
		/// Read on every access, so it always reflects the current session's manager.
		/// </summary>
		private static TourneyManager Manager => Main.Instance.Session.TourneyManager;

		public override bool HasBackButton()
		{
			return false;
		}

		public override void HandleBackButton()
		{
		}
	}
}
