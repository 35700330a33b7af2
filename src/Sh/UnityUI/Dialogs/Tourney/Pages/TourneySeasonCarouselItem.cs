/*
 * Shows one season card in a carousel: either the running (or upcoming) season with a live
 * countdown, or a finished season with its top three leaders. Init picks the branch from
 * Data.IsCurrentStatePanel, and each branch first stops any running timer, then switches which
 * serialized panels are active. Each branch also stores the season number and callback that
 * OnClick later uses. The countdown coroutine is hosted by Main.Instance rather than this
 * component, so it is not tied to this object's active state; Clear and OnDestroy must stop it
 * explicitly.
 */
using System;
using System.Collections;
using Sh.ServerInteraction;
using Sh.Tourney.Seasons;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
	public class TourneySeasonCarouselItem : CarouselItem<TourneySeasonCarouselData>
	{
		#region Inner Types

		/// <summary>
		/// Scene references for the current or next season card; Timer is rewritten every half
		/// second while the countdown runs.
		/// </summary>
		[Serializable]
		private struct CurrentSeasonStatePanel
		{
			public GameObject GameObject;
			public Text Caption;
			public Text Timer;
			public GameObject ClickInfoGameObject;
			public GameObject GradientPanel;
			public Button ClickButton;
		}

		[Serializable]
		private struct FinishedSeasonPanel
		{
			public GameObject GameObject;
			public TourneyFinishedSeasonLeaderPanel First;
			public TourneyFinishedSeasonLeaderPanel Second;
			public TourneyFinishedSeasonLeaderPanel Third;
		}

		[Serializable]
		private struct SeasonCaptionPanel
		{
			public GameObject GameObject;
			public Text SeasonCaptionPanelText;
		}

		#endregion

		/// <summary>
		/// Init leaves exactly one of _seasonStatePanel and _finishedSeasonPanel active.
		/// </summary>
		[SerializeField] private SeasonCaptionPanel _seasonCaptionPanel;
		[SerializeField] private CurrentSeasonStatePanel _seasonStatePanel;
		[SerializeField] private FinishedSeasonPanel _finishedSeasonPanel;

		/// <summary>
		/// Non-null exactly while a countdown is running; UpdateTimer also uses it as its loop
		/// condition, so nulling it ends the loop.
		/// </summary>
		private IEnumerator _coroutine;
		private Action<int> _showSeasonTopCallback;
		/// <summary>
		/// Passed to the callback on click; 0 when there is no active season.
		/// </summary>
		private int _seasonNumber;

		public override TourneySeasonCarouselData Data { get; protected set; }

		public override void Init(TourneySeasonCarouselData data)
		{
			Data = data;
			if (Data.IsCurrentStatePanel)
			{
				InitCurrentSeasonState(Data.ShowSeasonTopCallback);
			}
			else
			{
				InitFinishedSeason(Data.TourneyWithLeaders, Data.ShowSeasonTopCallback);
			}
		}

		public override void Clear()
		{
			StopUpdateCoroutine();
		}

		/// <summary>
		/// Fills the card for a past season from history data; the countdown is stopped first so a
		/// reused item does not keep updating a hidden timer.
		/// </summary>
		private void InitFinishedSeason(TourneySeasonsHistoryResponse.Types.TourneyWithLeaders finishedSeason, Action<int> showSeasonTopCallback)
		{
			StopUpdateCoroutine();

			_seasonCaptionPanel.SeasonCaptionPanelText.text = Localization.Get("LID.TourneyDialog.SeasonPage.Season$1", finishedSeason.SeasonNumber);
			_seasonCaptionPanel.GameObject.SetActive(true);

			_seasonStatePanel.GameObject.SetActive(false);


			// The record wraps the server's Top3 list; places 1 to 3 are looked up, and any place
			// without a leader hides its panel.
			var record = new SeasonLeadersRecord(new TourneySeasonLeadersWrapper(finishedSeason.Top3));
			InitLeaderPanel(_finishedSeasonPanel.First, record, 1);
			InitLeaderPanel(_finishedSeasonPanel.Second, record, 2);
			InitLeaderPanel(_finishedSeasonPanel.Third, record, 3);
			_finishedSeasonPanel.GameObject.SetActive(true);

			_showSeasonTopCallback = showSeasonTopCallback;
			_seasonNumber = finishedSeason.SeasonNumber;
		}

		private void InitLeaderPanel(TourneyFinishedSeasonLeaderPanel panel, SeasonLeadersRecord record, int place)
		{
			SeasonLeadersRecord.Leader currentLeader = record.GetLeaderForPlace(place);
			if (currentLeader != null)
			{
				panel.Init(currentLeader);
				panel.Show();
			}
			else
			{
				panel.Hide();
			}
		}

		private void InitCurrentSeasonState(Action<int> showSeasonTopCallback)
		{
			StopUpdateCoroutine();

			// The branch is chosen once from this snapshot; later state changes reach the card
			// only through the timer getter, which returns -1 (shown as the Wait text) once the
			// season is over.
			TourneyCurrentSeasonState state = Main.Instance.Session.TourneyManager.CurrentSeasonState;
			if (state.HasActiveSeason())
			{
				_seasonNumber = state.ActiveOrFinishedSeasonNumber;
				_seasonCaptionPanel.SeasonCaptionPanelText.text = Localization.Get("LID.TourneyDialog.SeasonPage.Season$1", _seasonNumber);
				_seasonCaptionPanel.GameObject.SetActive(true);

				_seasonStatePanel.Caption.text = Localization.Get("LID.TourneyDialog.SeasonPage.LeftSeasonTime");
				_seasonStatePanel.ClickInfoGameObject.SetActive(true);
				_seasonStatePanel.GradientPanel.SetActive(true);
				_seasonStatePanel.ClickButton.enabled = true;

				_coroutine = UpdateTimer(GetTimeToCurrentSeasonEnd);
			}
			else
			{
				// With no active season the caption is hidden and the Button component is
				// disabled, so the card cannot trigger the callback from the button.
				_seasonNumber = 0;
				_seasonCaptionPanel.GameObject.SetActive(false);

				_seasonStatePanel.Caption.text = Localization.Get("LID.TourneyDialog.SeasonPage.TimeToNextSeason");
				_seasonStatePanel.ClickInfoGameObject.SetActive(false);
				_seasonStatePanel.GradientPanel.SetActive(false);
				_seasonStatePanel.ClickButton.enabled = false;

				_coroutine = UpdateTimer(GetTimeTillNextSeason);
			}
			// Started on Main.Instance, so deactivating this item does not stop it;
			// StopUpdateCoroutine is the only way it is halted here.
			Main.Instance.StartCoroutine(_coroutine);

			_finishedSeasonPanel.GameObject.SetActive(false);
			_seasonStatePanel.GameObject.SetActive(true);
			_showSeasonTopCallback = showSeasonTopCallback;
		}

		/// <summary>
		/// Polls the getter every 0.5 s of real time, so game time scale does not affect it. A
		/// positive result is formatted with DateUtils.FormatSeconds(leftTime, 2); zero or -1 shows
		/// the localized Wait text.
		/// </summary>
		private IEnumerator UpdateTimer(Func<int> getLeftTimeFunction)
		{
			while (_coroutine != null)
			{
				int leftTime = getLeftTimeFunction();
				if (leftTime > 0)
				{
					_seasonStatePanel.Timer.text = DateUtils.FormatSeconds(leftTime, 2);
				}
				else
				{
					_seasonStatePanel.Timer.text = Localization.Get("LID.TourneyDialog.SeasonPage.Wait");
				}
				yield return new WaitForSecondsRealtime(0.5f);
			}
		}

		/// <summary>
		/// Returns -1 once the season has ended, so the timer shows the Wait text.
		/// </summary>
		private static int GetTimeToCurrentSeasonEnd()
		{
			TourneyCurrentSeasonState state = Main.Instance.Session.TourneyManager.CurrentSeasonState;
			return state.HasActiveSeason() ? state.TimeToCurrentSeasonEnd : -1;
		}

		/// <summary>
		/// Returns -1 when no next-season time is known.
		/// </summary>
		private static int GetTimeTillNextSeason()
		{
			TourneyCurrentSeasonState state = Main.Instance.Session.TourneyManager.CurrentSeasonState;;
			return state.HasTimeToNextSeason() ? state.TimeToNextSeason : -1;
		}

		/// <summary>
		/// Safe to call repeatedly; clearing the field also makes a still-running UpdateTimer loop
		/// exit.
		/// </summary>
		private void StopUpdateCoroutine()
		{
			if (_coroutine != null)
			{
				Main.Instance.StopCoroutine(_coroutine);
				_coroutine = null;
			}
		}

		protected void OnDestroy()
		{
			StopUpdateCoroutine();
		}

		/// <summary>
		/// Does nothing before Init; for the current-season card the number is 0 when no season is
		/// active.
		/// </summary>
		public void OnClick()
		{
			if (_showSeasonTopCallback != null)
			{
				_showSeasonTopCallback(_seasonNumber);
			}
		}
	}
}
