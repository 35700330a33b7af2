/*
 * Result dialog shown after a clan war. Init adds one position row per clan, sorted by place. It
 * also picks out the player's clan score, whose rating and resource totals fill the summary
 * labels. The icon handlers open a tooltip with that clan's breakdown, but only when the summed
 * values are positive. The home and back buttons hide the dialog and move the location to the main
 * state or to this war's map, using the id stored by Init.
 */
using System;
using System.Collections.Generic;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanWarResult
{
    public class ClanWarResultDialog : BaseDialog
    {
        [SerializeField]
        private ClanWarResultPositionItem _clanPositionPrefab;

        [SerializeField]
        private Text _clanResourceValue;

        [SerializeField]
        private Text _clanRatingValue;

        [SerializeField]
        private ScrollRect _scrollRect;

        [SerializeField]
        private Transform _ratingButton;

        [SerializeField]
        private Transform _resourceButton;

        private long _clanWarId;

        /// <summary>
        /// Score entry for the player's clan. It stays null when no result matches the player's
        /// clan Id, and the summary and tooltip handlers check for that.
        /// </summary>
        private ClanWarScoresResult.Types.ClanScore _clanScores;

        public void Init(long clanWarId, ClanWarScoresResult result)
        {
            _clanWarId = clanWarId;
            Main.Instance.GuiManager.Chat.AddChatTo(base.transform);
            // Copied into a new list before sorting, so the result's own ScoresList is not
            // reordered.
            List<ClanWarScoresResult.Types.ClanScore> list = new List<ClanWarScoresResult.Types.ClanScore>(result.ScoresList);
            list.Sort((ClanWarScoresResult.Types.ClanScore s1, ClanWarScoresResult.Types.ClanScore s2) => s1.Place.CompareTo(s2.Place));
            for (int i = 0; i < list.Count; i++)
            {
                ClanWarResultPositionItem clanWarResultPositionItem = Object.Instantiate(_clanPositionPrefab);
                clanWarResultPositionItem.transform.SetParent(_scrollRect.content, false);
                clanWarResultPositionItem.Init(list[i]);
                // Compared against GetPlayerClan on every row. If several entries matched, the
                // last one would be kept.
                if (list[i].Clan.Id == Main.Instance.Session.ClanManager.GetPlayerClan().Id )
                {
                    _clanScores = list[i];
                }
            }
            // The sums below add every entry, including place rewards. For example, ratings 10 and
            // 25 show "x" followed by FormatInt of 35.
            if (_clanScores != null)
            {
                int ratingTotal = 0;
                int resourceTotal = 0;
                for (int j = 0; j < _clanScores.ClanRatingsList.Count; j++)
                {
                    ratingTotal += _clanScores.ClanRatingsList[j].Value;
                }
                for (int k = 0; k < _clanScores.ClanResourceList.Count; k++)
                {
                    resourceTotal += _clanScores.ClanResourceList[k].Value;
                }
                _clanRatingValue.text = $"x{StringUtils.FormatInt(ratingTotal)}";
                _clanResourceValue.text = $"x{StringUtils.FormatInt(resourceTotal)}";
            }
            else
            {
                _clanRatingValue.text = string.Empty;
                _clanResourceValue.text = string.Empty;
            }
            // Scrolling is turned on only for seven or more rows; six or fewer leave the scroll
            // rect disabled.
            _scrollRect.enabled = list.Count > 6;
        }

        /// <summary>
        /// Hides the dialog, resets the location to the default main state, then asks clan wars to
        /// open its main UI.
        /// </summary>
        public void OnHomeButtonClick()
        {
            Hide(false);
            Game.Instance.Location.StateManager.SetState(LocationState.MainStateDefault.Instance);
            Main.Instance.Session.ClanManager.ClanWars.TryOpenMainUi(false);
        }

        /// <summary>
        /// Closes other open dialogs before switching the location to the map state for the war id
        /// stored by Init.
        /// </summary>
        public void OnBackButtonClick()
        {
            Hide(false);
            Main.Instance.GuiManager.CloseActiveDialogs();
            Game.Instance.Location.SetState(new LocationState.MainStateClanWarMap(_clanWarId));
        }

        /// <summary>
        /// No tooltip opens when the player's clan is missing or its resource sum is zero or less.
        /// Otherwise the tooltip is placed at the resource button and filled with the raw entries.
        /// </summary>
        public void OnResourceIconClick()
        {
            if (_clanScores != null && GetTotalValue(_clanScores.ClanResourceList) > 0)
            {
                ClanWarResultTooltip clanWarResultTooltip = Main.Instance.GuiManager.ShowTooltip<ClanWarResultTooltip>(this, _resourceButton.position);
                clanWarResultTooltip.InitForClanResources(_clanScores.ClanResourceList);
            }
        }

        /// <summary>
        /// Same rule as the resource icon, applied to ratings and placed at the rating button.
        /// </summary>
        public void OnRatingIconClick()
        {
            if (_clanScores != null && GetTotalValue(_clanScores.ClanRatingsList) > 0)
            {
                ClanWarResultTooltip clanWarResultTooltip = Main.Instance.GuiManager.ShowTooltip<ClanWarResultTooltip>(this, _ratingButton.position);
                clanWarResultTooltip.InitForClanRating(_clanScores.ClanRatingsList);
            }
        }

        /// <summary>
        /// Plain sum of Value; an empty list gives 0.
        /// </summary>
        private int GetTotalValue(IList<ClanWarScoresResult.Types.ActivityScoreValue> scores)
        {
            int total = 0;
            for (int i = 0; i < scores.Count; i++)
            {
                total += scores[i].Value;
            }
            return total;
        }

        /// <summary>
        /// Init attaches chat to this dialog's transform; this override returns true for closing
        /// chat, and the next override returns false for closing on a click outside.
        /// </summary>
        public override bool ShouldCloseChat()
        {
            return true;
        }

        public override bool ShouldBeClosedByClickOutside()
        {
            return false;
        }
    }
}
