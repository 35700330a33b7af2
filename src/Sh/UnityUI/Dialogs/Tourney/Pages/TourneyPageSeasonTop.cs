/*
 * Shows one tourney season's leaderboard as a carousel that mixes leader entries with reward-tier
 * markers, plus a bottom panel for the local player. Init stores the season number and subscribes
 * to full-top changes and player score changes, and both handlers funnel into Refresh. Refresh
 * asks the manager for data if needed and either shows a loading state or rebuilds the carousel
 * and bottom panel from the loaded record. OnDestroy removes both subscriptions, so Init and
 * OnDestroy must stay paired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Tourney.Seasons;
using Sh;
using Sh.Checkers;
using Sh.Settings;
using static Sh.Settings.TourneySeason.Types;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using Sh.Utils;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
    public class TourneyPageSeasonTop : SlidingDialogPage
    {
        [SerializeField]
        private TopPanel _topPanel;
        [SerializeField]
        private BottomPanel _bottomPanel;

        /// <summary>
        /// Season shown by this page; it filters full-top change events and fills the caption
        /// placeholder.
        /// </summary>
        private int _seasonNumber;

        private Action _backButtonCallback;

        #region Data

        [Serializable]
        private struct TopPanel
        {
            [SerializeField]
            private GameObject _throbber;
            [SerializeField]
            private TourneySeasonTopCarousel _carousel;
            [SerializeField]
            private GameObject _noDataBlock;

            /// <summary>
            /// Loading state: only the throbber stays visible, and both the carousel and the
            /// no-data block are hidden.
            /// </summary>
            public void ShowThrobber()
            {
                _throbber.SetActive(true);
                _noDataBlock.SetActive(false);
                _carousel.gameObject.SetActive(false);
            }

            public void Show(List<TourneySeasonTopCarouselItem.ItemData> data)
            {
                _throbber.SetActive(false);
                _noDataBlock.SetActive(false);
                _carousel.gameObject.SetActive(true);
                // Forces a canvas layout pass after the carousel is activated, so layout is up to
                // date before Init fills it.
                Canvas.ForceUpdateCanvases();
                _carousel.Init(data);
            }
        }

        [Serializable]
        private struct BottomPanel
        {
            [SerializeField]
            private GameObject _object;
            [SerializeField]
            private TourneySeasonTopPlayerPanel _playerPanel;

            public void Hide()
            {
                _object.SetActive(false);
            }

            /// <summary>
            /// A null leader hides the panel instead of showing an empty one.
            /// </summary>
            public void Show(SeasonLeadersRecord.Leader data)
            {
                if (data == null)
                {
                    Hide();
                    return;
                }

                _playerPanel.Show(data);
                _object.SetActive(true);
            }
        }

        #endregion

        public override string GetCaption()
        {
            return Localization.Get("LID.TourneyDialog.SeasonPage.Season$1", _seasonNumber);
        }

        /// <summary>
        /// Removes the handlers added in Init; without this, the manager's events would keep
        /// calling into a destroyed page.
        /// </summary>
        protected void OnDestroy()
        {
            Manager.FullTops.Changed -= OnChanged;
            Manager.CurrentSeasonState.CurrentPlayerScoreChanged -= OnPlayerScoreChanged;
        }

        /// <summary>
        /// Each call adds another pair of subscriptions, so it is meant to be called once per page.
        /// The first Refresh runs immediately rather than waiting for an event.
        /// </summary>
        public void Init(int seasonNumber, Action backButtonCallback)
        {
            _backButtonCallback = backButtonCallback;
            _seasonNumber = seasonNumber;
            Manager.FullTops.Changed += OnChanged;
            Manager.CurrentSeasonState.CurrentPlayerScoreChanged += OnPlayerScoreChanged;
            Refresh();
        }

        /// <summary>
        /// Score changes only affect pages whose season the current season state reports as current
        /// or finished, because only those show the local player panel.
        /// </summary>
        private void OnPlayerScoreChanged()
        {
            if (IsCurrentOrLastSeason())
            {
                Refresh();
            }
        }

        private bool IsCurrentOrLastSeason()
        {
            return Manager.CurrentSeasonState.IsCurrentOrFinishedSeason(_seasonNumber);
        }

        /// <summary>
        /// Full-top change events carry a season number, and events for other seasons are ignored.
        /// </summary>
        private void OnChanged(int seasonNumber)
        {
            if (_seasonNumber != seasonNumber)
            {
                return;
            }

            Refresh();
        }

        private void Refresh()
        {
            if (IsCurrentOrLastSeason())
            {
                Manager.CurrentSeasonState.RefreshCurrentLeadersIfNeeded();
            }

            // The request comes before Get, so the record may still be unloaded here. In that case
            // the page shows the throbber, and a later Changed event for this season runs Refresh
            // again.
            Manager.FullTops.RequestIfNeeded(_seasonNumber);
            TourneySeasonFullTopRecord record = Manager.FullTops.Get(_seasonNumber);
            if (!record.DataLoaded)
            {
                _bottomPanel.Hide();
                _topPanel.ShowThrobber();
                return;
            }

            List<TourneySeasonTopCarouselItem.ItemData> data = new List<TourneySeasonTopCarouselItem.ItemData>();
            List<TourneySeasonReward> rewards = DataHelper.Tourney.GetSeasonRewards().ToList();
            // Sorted by ascending lowest place, so rewards[0] is always the next tier to insert.
            rewards.Sort(SortRewards);

            foreach (SeasonLeadersRecord.Leader leader in record.Leaders.Get())
            {
                // At most one tier is inserted before each leader, the first time a leader's place
                // reaches that tier's minimum. With tier minimums 1, 4, 11 and leaders at places 1
                // to 5, the result is reward 1, L1, L2, L3, spacer, reward 4, L4, L5.
                if (rewards.Count > 0)
                {
                    if (leader.Place >= rewards[0].Places.Min)
                    {
                        AddSeasonRewardItemToList(data, rewards[0]);
                        rewards.RemoveAt(0);
                    }
                }
                data.Add(new TourneySeasonTopCarouselItem.ItemData(leader));
            }

            // Tiers no leader reached are appended after the last leader. In the example above,
            // that adds a spacer and then reward 11.
            foreach (TourneySeasonReward reward in rewards)
            {
                AddSeasonRewardItemToList(data, reward);
            }
            _topPanel.Show(data);

            // The bottom panel is only filled for a current or finished season. It uses the
            // player's entry from the loaded list, or else builds one from the session.
            SeasonLeadersRecord.Leader playerLeader = null;
            if (IsCurrentOrLastSeason())
            {
                if (record.Leaders.ContainsPlayer(Game.Id))
                {
                    playerLeader = record.Leaders.GetPlayer(Game.Id);
                }
                else if (Manager.CurrentSeasonState.HasCurrentPlayerScore())
                {
                    // The player is not in the loaded list but has a score, so an entry is built
                    // from the session owner and the player's clan (null if not in a clan),
                    // passing Int32.MaxValue and the current score.
                    playerLeader = new SeasonLeadersRecord.Leader(Main.Instance.Session.Owner.AsCharacterProto(),
                        Main.Instance.Session.ClanManager.IsPlayerInClan() ? Main.Instance.Session.ClanManager.GetPlayerClan().AsProto() : null,
                        Int32.MaxValue,
                        Manager.CurrentSeasonState.GetCurrentPlayerScore(), 0);
                }
            }

            if (playerLeader != null)
            {
                _bottomPanel.Show(playerLeader);
            }
            else
            {
                _bottomPanel.Hide();
            }
        }

        /// <summary>
        /// Inserts a spacer item before every reward except when the list is still empty, so the
        /// carousel never starts with a spacer.
        /// </summary>
        private static void AddSeasonRewardItemToList(List<TourneySeasonTopCarouselItem.ItemData> list, TourneySeasonReward reward)
        {
            if (list.Count > 0)
            {
                list.Add(TourneySeasonTopCarouselItem.ItemData.CreateForSpacing());
            }
            list.Add(new TourneySeasonTopCarouselItem.ItemData(reward));
        }

        /// <summary>
        /// Comparison for ascending Places.Min. For example, minimums 4 and 11 give -7, so the tier
        /// starting at 4 sorts first.
        /// </summary>
        private int SortRewards(TourneySeasonReward a, TourneySeasonReward b)
        {
            return a.Places.Min - b.Places.Min;
        }

        /// <summary>
        /// Resolved through Main.Instance on every access rather than cached.
        /// </summary>
        private static Sh.Tourney.TourneyManager Manager { get { return Main.Instance.Session.TourneyManager; } }

        public override bool HasInfoButton()
        {
            return false;
        }

        public override void HandleInfoButton(GameObject buttonObject)
        {
        }

        public override bool HasBackButton()
        {
            return true;
        }

        /// <summary>
        /// Does nothing if Init was never called or was given a null callback.
        /// </summary>
        public override void HandleBackButton()
        {
            if (_backButtonCallback != null)
            {
                _backButtonCallback();
            }
        }
    }
}
