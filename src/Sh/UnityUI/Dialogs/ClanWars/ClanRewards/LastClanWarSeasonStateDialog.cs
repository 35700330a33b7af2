/*
 * Shows the player's clan members as a ranked carousel for the last clan war season. Awake
 * subscribes to clan data and lock events, and every data change rebuilds the list through Refresh
 * and RefreshClanData. Each member is wrapped together with its matching reward pretender entry,
 * then sorted with whichever comparison the last sort button chose. The chosen comparison is kept
 * in _sortDelegate and reused on every rebuild, and SetButtonsPressedState keeps the button
 * visuals in line with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Clans;
using Sh.Clans.ClanResource;
using Sh.UnityUI.Dialogs.Clans;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
    public class LastClanWarSeasonStateDialog : BaseDialog
    {
        /// <summary>
        /// Null until RefreshClanData first runs, so the sort handlers check it before rebuilding.
        /// </summary>
        private IClanDataFull _clan;
        private IClanManager _clanManager;
        [SerializeField] private ClanMembersCarousel _carousel;
        [SerializeField] private UnityEngine.GameObject _throbber;
        [SerializeField] private RectTransform _gradient;
        [SerializeField] private SortRatingButton[] _sortRatingButtons;
        /// <summary>
        /// Starts as rating order and is replaced by the sort handlers, so later rebuilds keep the
        /// user's choice.
        /// </summary>
        private Comparison<IClanMemberDataProvider> _sortDelegate;

        private void Awake()
        {
            _sortDelegate = ClanMember.SortByRating;
            _clanManager = Main.Instance.Session.ClanManager;
            _clanManager.EventDispatcher.ClanDataChanged += ClanDataChanged;
            _clanManager.EventDispatcher.LockStateChanged += OnClanLocked;
        }

        /// <summary>
        /// The throbber follows the manager's lock state: it is shown while IsLocked returns true
        /// and hidden otherwise.
        /// </summary>
        private void OnClanLocked()
        {
            _throbber.SetActive(_clanManager.IsLocked());
        }

        private void ClanDataChanged(IClanDataFull clanData)
        {
            Refresh();
        }

        /// <summary>
        /// Removes the two handlers that Awake added, so a destroyed dialog no longer receives clan
        /// events.
        /// </summary>
        protected void OnDestroy()
        {
            _clanManager.EventDispatcher.ClanDataChanged -= ClanDataChanged;
            _clanManager.EventDispatcher.LockStateChanged -= OnClanLocked;
        }

        public void Refresh()
        {
            // Index 2 is the button that OnSortByRating presses.
            SetButtonsPressedState(2);
            RefreshClanData(Main.Instance.Session.ClanManager.GetPlayerClan());
        }

        public void RefreshClanData(IClanDataFull clanData)
        {
            _clan = clanData;
            var members = _clan.Members.ToList();
            var membersCount = members.Count;
            _carousel.Init(CreateMembersList(members), null);
            // The gradient is shown only for short lists. For example, 4 members turn it on and 5
            // turn it off.
            _gradient.gameObject.SetActive(membersCount < 5);
        }

        private List<IClanMembersListItem> CreateMembersList(IEnumerable<IClanMemberDataProvider> members)
        {
            var items = new List<IClanMembersListItem>();
            var sortedMembers = new List<IClanMemberDataProvider>();
            var pretendersForAwards = Main.Instance.Session.ClanManager.GetClanResourceManager()
                .GetPretendersForRewards();
            foreach (var member in members)
            {
                // FirstOrDefault gives null when no pretender's GetId equals the member's GameId,
                // so such members are wrapped without reward data.
                var pretender =
                    pretendersForAwards.FirstOrDefault(item => item.GetId() == member.GameId);
                sortedMembers.Add(new ClanWarHistoryMemberInfo(member, pretender));
            }

            sortedMembers.Sort(_sortDelegate);
            // Ranks start at 1 and follow the sorted order, so with three members the top one gets
            // 1 and the last gets 3.
            var i = 1;
            foreach (var m in sortedMembers)
            {
                items.Add(new ClanMembersListItem(m, i, true));
                i++;
            }

            return items;
        }

        public void OnSortByRating()
        {
            SetButtonsPressedState(2);
            _sortDelegate = ClanMember.SortByRating;
            if (_clan != null)
            {
                RefreshClanData(_clan);
            }
        }

        public void OnSortByClanResources()
        {
            SetButtonsPressedState(1);
            _sortDelegate = ClanMember.SortByClanResources;
            if (_clan != null)
            {
                RefreshClanData(_clan);
            }
        }

        public void OnSortByDonations()
        {
            SetButtonsPressedState(0);
            _sortDelegate = ClanMember.SortByDonations;
            if (_clan != null)
            {
                RefreshClanData(_clan);
            }
        }

        private void SetButtonsPressedState(int pressedButtonIdx)
        {
            // Exactly one button is pressed when the index is in range. Index 0 is donations, 1 is
            // clan resources and 2 is rating.
            for (var i = 0; i < _sortRatingButtons.Length; ++i)
            {
                _sortRatingButtons[i].SetPressedState(i == pressedButtonIdx);
            }
        }
    }
}
