/*
 * Shows the squads placed on one clan-war map point, one clan at a time. The selected clan appears
 * in the header, and its neighbours appear on the left and right buttons. Init stores the point,
 * reads its clan list and selects the player's clan. Refresh reloads that list, redraws the
 * emblems and fills the carousel with view-only squad entries ordered by slot. The side buttons
 * step through the clans with wrap-around, clear the shared units pool and refresh again. Init
 * must run before Refresh, because Refresh reads _clans.Count without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Clans;
using Sh.Clans.ClanWars;
using Sh.Clans.ClanWars.MapInfo;
using Sh.ServerInteraction;
using Sh.Units;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.ClanWars.Squads;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars
{
    public class ClanWarPointSquadsPage : ClanWarPointDialog.ClanWarPointPage
    {
        [SerializeField]
        private Text _headerText;

        [SerializeField]
        private ClanItem _headerClanEmblem;

        [SerializeField]
        private ClanItem _leftClanEmblem;

        [SerializeField]
        private ClanItem _rightClanEmblem;

        [SerializeField]
        private ClanWarSquadsCarousel _carousel;

        private ClanWarPointInfo _currentPoint;

        /// <summary>
        /// Clans taken from the point on every Refresh. It is never null after Init, but it may be
        /// empty.
        /// </summary>
        private IList<IClanData> _clans;

        /// <summary>
        /// Index into _clans. Kept in range by FindOurClan and SwitchClan, and clamped when
        /// Refresh reloads a shorter list.
        /// </summary>
        private int _currentClan;

        /// <summary>
        /// Created lazily on the first Refresh and shared by every carousel entry. SwitchClan and
        /// OnDestroy clear it.
        /// </summary>
        private UnitsPool _unitsPool;

        private IClanData CurrentClan
        {
            get
            {
                if (_clans == null || _clans.Count == 0)
                {
                    return null;
                }
                return _clans[_currentClan];
            }
        }

        private IClanData NextClan
        {
            get
            {
                if (_clans == null || _clans.Count == 0)
                {
                    return null;
                }
                // Wraps at the end. With 3 clans and _currentClan 2, NextClan is _clans[0]. With a
                // single clan, Previous, Current and Next are all the same clan.
                return (_currentClan + 1 >= _clans.Count) ? _clans[0] : _clans[_currentClan + 1];
            }
        }

        private IClanData PreviousClan
        {
            get
            {
                if (_clans == null || _clans.Count == 0)
                {
                    return null;
                }
                // Wraps at the start. At index 0 of 3 clans, PreviousClan is _clans[2].
                return (_currentClan - 1 < 0) ? _clans[_clans.Count - 1] : _clans[_currentClan - 1];
            }
        }

        /// <summary>
        /// The point is kept so that later Refresh calls can read its clans and squads again.
        /// </summary>
        public override void Init(ClanWarPointInfo info, ClanWarMapManager manager)
        {
            _currentPoint = info;
            _clans = _currentPoint.GetClans();
            FindOurClan();
        }

        /// <summary>
        /// Starts at index 0, so if the player's clan is not on the point the first clan stays
        /// selected. An empty list also leaves index 0, and CurrentClan then returns null.
        /// </summary>
        private void FindOurClan()
        {
            _currentClan = 0;
            if (_clans.Count == 0)
            {
                return;
            }
            for (int i = 0; i < _clans.Count; i++)
            {
                // GetPlayerClanSafe is called once for each clan compared. The loop stops at the
                // first matching Id.
                if (_clans[i].Id == Main.Instance.Session.ClanManager.GetPlayerClanSafe().Id)
                {
                    _currentClan = i;
                    break;
                }
            }
        }

        public override void Refresh()
        {
            // This is captured before reloading. If the list was empty and clans then appear, the
            // player's clan is selected. A list that already had clans keeps the user's choice and
            // is only clamped.
            bool wasEmpty = _clans.Count == 0;
            _clans = _currentPoint.GetClans();
            if (wasEmpty)
            {
                FindOurClan();
            }
            else if (_currentClan >= _clans.Count)
            {
                // For example, index 3 with a list that shrinks to 2 clans becomes index 1. A list
                // that shrinks to 0 gives index 0.
                _currentClan = Math.Max(0, _clans.Count - 1);
            }
            if (_unitsPool == null)
            {
                _unitsPool = new UnitsPool();
            }
            RefreshClanViews();
            // This happens when the point has no clans. The carousel is emptied, and
            // RefreshClanViews has already cleared the header text and hidden all three emblems.
            if (CurrentClan == null)
            {
                _carousel.Clear();
                return;
            }
            List<IClanWarSquadCarouselItemInfo> list = new List<IClanWarSquadCarouselItemInfo>();
            List<ClanWarSquadUnits> squads = _currentPoint.GetUnitsForClan(CurrentClan.Id).ToList();
            // The sort is by SlotIndex, so the carousel follows slot order. The slotIndex passed
            // below is the position in this sorted list, not the squad's own SlotIndex.
            squads.Sort((ClanWarSquadUnits s1, ClanWarSquadUnits s2) => s1.SlotIndex.CompareTo(s2.SlotIndex));
            for (int i = 0; i < squads.Count; i++)
            {
                ClanWarSquadUnits clanWarSquadUnits = squads[i];
                // Null entries are skipped. While the point's squads are marked dirty, no entry is
                // added, so the carousel receives an empty list.
                if (clanWarSquadUnits != null && !_currentPoint.IsSquadsDirty)
                {
                    ClanWarSquadCarouselItemInfo clanWarSquadCarouselItemInfo = new ClanWarSquadCarouselItemInfo(
                        squadWasPlaced: true,
                        slotIndex: i,
                        maxUnitsCount: _currentPoint.GetMaxUnitsInSquad(),
                        maxSlotsCount: _currentPoint.MaxSlotsCount,
                        restrictionsPassed: _currentPoint.CheckOnlyLocationRestrictions(),
                        // Squads on a point are only looked at here: no editing, placing or moving.
                        forEdit: false,
                        lockedByEditor: false,
                        canParticipate: false,
                        isFinishedClanWar: false,
                        unitsPool: _unitsPool,
                        shouldShowEmptyHeroSlots: Game.IsOurNormalLocation() && Game.Instance.Location.Heroes.HasHero(),
                        clan: CurrentClan);
                    // The squad data is wrapped in a new BattleSquad for each entry, along with
                    // the player who placed it.
                    clanWarSquadCarouselItemInfo.SetSquad(clanWarSquadUnits.Player, new BattleSquad(clanWarSquadUnits.Squad));
                    list.Add(clanWarSquadCarouselItemInfo);
                }
            }
            // The whole list is handed over at once. The carousel is given the RememberRectIndex
            // strategy.
            _carousel.RefreshWithNewData(list, CarouselRefreshStrategy.RememberRectIndex);
        }

        /// <summary>
        /// Sets all three emblem slots first; a null neighbour hides its slot. After that, labels
        /// are adjusted around the player's clan. The header hides its emblem and name for the
        /// player's own clan, and it picks the "your clan squads" or "clan squads" title.
        /// GetPlayerClan is read without a null check whenever a clan is shown.
        /// </summary>
        private void RefreshClanViews()
        {
            _headerClanEmblem.SetClan(CurrentClan);
            _leftClanEmblem.SetClan(PreviousClan);
            _rightClanEmblem.SetClan(NextClan);
            IClanDataFull playerClan = Main.Instance.Session.ClanManager.GetPlayerClan();
            if (CurrentClan != null)
            {
                _headerClanEmblem.SetEmblemActive(CurrentClan.Id != playerClan.Id);
                _headerClanEmblem.SetClanName(CurrentClan.Name);
                string value = ((CurrentClan.Id != playerClan.Id) ? Localization.Get("LID.ClanWarPointSquadsPage.ClanSquads") : Localization.Get("LID.ClanWarPointSquadsPage.YourClanSquads"));
                _headerText.text = value;
            }
            else
            {
                _headerText.text = string.Empty;
            }
            // This runs after SetClan has written the neighbour's real name, so a neighbour that
            // is the player's clan gets the "your clan" label instead.
            if (PreviousClan != null && PreviousClan.Id == playerClan.Id)
            {
                _leftClanEmblem.SetClanName(Localization.Get("LID.ClanWarPointSquadsPage.YourClan"));
            }
            if (NextClan != null && NextClan.Id == playerClan.Id)
            {
                _rightClanEmblem.SetClanName(Localization.Get("LID.ClanWarPointSquadsPage.YourClan"));
            }
        }

        public override ClanWarPointDialog.ClanWarPointPageType PageType => ClanWarPointDialog.ClanWarPointPageType.Squads;

        public void OnLeftClanButtonClick()
        {
            SwitchClan(forward: false);
        }

        public void OnRightClanButtonClick()
        {
            SwitchClan(forward: true);
        }

        /// <summary>
        /// Moves one step with wrap-around. For example, with 2 clans, going left from 0 gives -1,
        /// which wraps to 1; going right from 1 gives 2, which wraps to 0. The pool is cleared
        /// before Refresh, so units built for the previous clan are not reused.
        /// </summary>
        private void SwitchClan(bool forward)
        {
            _currentClan += (forward ? 1 : (-1));
            if (_clans == null || _clans.Count == 0)
            {
                _currentClan = 0;
            }
            else if (_currentClan < 0)
            {
                _currentClan = _clans.Count - 1;
            }
            else if (_currentClan >= _clans.Count)
            {
                _currentClan = 0;
            }
            if (_unitsPool != null)
            {
                _unitsPool.Clear();
            }
            Refresh();
        }

        /// <summary>
        /// Releases the pooled units when the page is destroyed.
        /// </summary>
        private void OnDestroy()
        {
            if (_unitsPool != null)
            {
                _unitsPool.Clear();
            }
        }

        /// <summary>
        /// A serializable group of inspector references for one emblem slot: the name text, the
        /// emblem view and the container that shows or hides the slot.
        /// </summary>
        [Serializable]
        private class ClanItem
        {
            [SerializeField]
            public Text ClanName;

            [SerializeField]
            public ClanEmblemView ClanEmblem;

            [SerializeField]
            public GameObject Container;

            /// <summary>
            /// A null clan hides both the container and the name. Otherwise both are shown, the
            /// emblem is filled with a white colour string and the name is written.
            /// </summary>
            internal void SetClan(IClanData clan)
            {
                if (clan == null)
                {
                    Container.SetActive(value: false);
                    ClanName.gameObject.SetActive(value: false);
                }
                else
                {
                    Container.SetActive(value: true);
                    ClanName.gameObject.SetActive(value: true);
                    ClanEmblem.Init(clan.Emblem, "#FFFFFF");
                    ClanName.text = clan.Name;
                }
            }

            internal void SetClanName(string text)
            {
                ClanName.text = text;
            }

            /// <summary>
            /// Toggles the emblem and the name together. The text written by SetClanName stays in
            /// place even while the name is hidden.
            /// </summary>
            internal void SetEmblemActive(bool isActive)
            {
                ClanEmblem.gameObject.SetActive(isActive);
                ClanName.gameObject.SetActive(isActive);
            }
        }
    }
}
