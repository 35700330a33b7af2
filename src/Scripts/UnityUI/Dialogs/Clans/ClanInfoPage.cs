/*
 * Shows one clan's header, ranked members and action buttons inside the clan dialog, working off
 * the shared _context. Init takes the clan from the context, fills the header at once, asks the
 * clan manager for full info and shows the spinner. RefreshClanData later receives clan data,
 * hides the spinner, refills the header and, when full info is present, ranks the members into the
 * carousel. Each header fill also picks which of the leave, edit, join and request-join buttons
 * are visible, based on the context's clan info type and the clan's invite policy. ClearPage
 * resets the texts and closes any leave confirmation left open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh;
using Sh.Clans;
using Sh.ServerInteraction;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Clans;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;
using ClanMember = Sh.Clans.ClanMember;

namespace Scripts.UnityUI.Dialogs.Clans
{
    public class ClanInfoPage : AbstractClanPage
    {
        [SerializeField] private Text _clanName;
        [SerializeField] private Text _ratingValue;
        [SerializeField] private RectTransform _emblemContainer;
        [SerializeField] private ClanEmblemView _emblemPrefab;
        [SerializeField] private Text _description;
        [SerializeField] private Text _membersCount;
        [SerializeField] private Text _clanPolicy;
        [SerializeField] private Text _minRatingText;
        [SerializeField] private Text _locale;
        [SerializeField] private ClanMembersCarousel _carousel;
        [SerializeField] private RectTransform _leaveButton;
        [SerializeField] private Image _joinButton;
        [SerializeField] private Image _requestJoinButton;
        [SerializeField] private RectTransform _editButton;
        [SerializeField] private RectTransform _backButton;
        [SerializeField] private RectTransform _gradient;

        /// <summary>
        /// Clan currently displayed; replaced by Init from the context and by each RefreshClanData
        /// call.
        /// </summary>
        private ClanData _clan;
        /// <summary>
        /// Emblem instance created by SetClanInfo under _emblemContainer; ClearEmblem destroys it
        /// before a new one is made.
        /// </summary>
        private ClanEmblemView _emblem;
        /// <summary>
        /// Leave confirmation currently open, or null; kept so a second click or ClearPage can hide
        /// it instead of stacking dialogs.
        /// </summary>
        private SimpleDialog _leaveConfirmDialog;

        /// <summary>
        /// Replaces the displayed clan with the given data. The carousel is rebuilt only when full
        /// info is present; otherwise it keeps whatever it showed before.
        /// </summary>
        public override void RefreshClanData(ClanData clanData)
        {
            _clan = clanData;
            _context.Dialog.HideSpinner();
            // The back button is visible only when OnBackButtonClicked has something to go back
            // to.
            _backButton.gameObject.SetActive(_context.BackContext != null || _context.BackAction != null);
            SetClanInfo();
            // Stays 0 without full info, which also turns the gradient on.
            var membersCount = 0;
            if (_clan.HasFullInfo())
            {
                var membersList = _clan.FullInfo.Members.ToList();
                membersCount = membersList.Count;
                _carousel.Init(CreateMembersList(membersList), null);
            }
            _context.Dialog.HideSpinner();
            // The gradient is shown for short member lists: with 3 members, 3 < 5 so it is on;
            // with 5 or more it is off.
            _gradient.gameObject.SetActive(membersCount < 5);
        }

        /// <summary>
        /// Sorts the given list in place by rating, highest first, then numbers the items from 1 in
        /// that order. Ties still get distinct places: ratings 500, 800, 800 give places 1 and 2 to
        /// the two 800s and place 3 to 500. Which 800 comes first is not fixed, because List.Sort
        /// is not stable.
        /// </summary>
        public List<ClanMembersListItem> CreateMembersList(List<ClanMember> members)
        {
            var result = new List<ClanMembersListItem>();
            members.Sort(SortByRating);
            var place = 1;
            foreach (var clanMember in members)
            {
                result.Add(new ClanMembersListItem(clanMember, place));
                place++;
            }
            return result;
        }

        /// <summary>
        /// Comparison for List.Sort that puts higher ratings first by returning -1 when x outranks
        /// y; equal ratings compare as 0.
        /// </summary>
        private int SortByRating(ClanMember x, ClanMember y)
        {
            if (x.Rating != y.Rating) { return x.Rating > y.Rating ? -1 : 1; }
            return 0;
        }

        /// <summary>
        /// Clears the carousel only when switching to a different clan, so the previous clan's
        /// members are not shown while the new request is pending; the same clan keeps its list
        /// until refreshed. _context.ClanData must be set, since its fields are read right after.
        /// </summary>
        protected override void Init()
        {
            _backButton.gameObject.SetActive(_context.BackContext != null || _context.BackAction != null);
            if (_clan != null && _clan.Id != _context.ClanData.Id)
            {
                _carousel.Init(new List<ClanMembersListItem>(), null);
            }
            _clan = _context.ClanData;
            SetClanInfo();
            Main.Instance.Session.ClanManager.RequestClanInfo(_clan.Id);
            // The spinner stays until RefreshClanData hides it.
            _context.Dialog.ShowSpinner();
        }

        /// <summary>
        /// Fills every header field from _clan and then updates the action buttons. The emblem is
        /// destroyed and instantiated anew on each call, with the fixed "#FFFFFF" argument passed
        /// to its Init.
        /// </summary>
        private void SetClanInfo()
        {
            _clanName.text = _clan.Name;
            _ratingValue.text = StringUtils.FormatInt(_clan.Rating);
            ClearEmblem();
            _emblem = Instantiate(_emblemPrefab);
            _emblem.Init(_clan.Emblem, "#FFFFFF");
            // Passing false for worldPositionStays keeps the prefab's local layout relative to the
            // container instead of its world placement.
            _emblem.transform.SetParent(_emblemContainer, false);
            _description.text = _clan.Description;
            // Shown as current/max, for example 12/30.
            _membersCount.text = _clan.MembersCount + "/" + _clan.MaxMembersCount;
            _clanPolicy.text = ClanUtils.GetClanTypeLocalization(_clan.InvitePolicy);
            _minRatingText.text = StringUtils.FormatInt(_clan.MinRatingToJoin);
            _locale.text = Localization.Get(_clan.Locale.Lid);
            ManageActionButtons();
        }

        /// <summary>
        /// Own clan: leave is visible, both join buttons are hidden, and edit is shown only when
        /// the player's role has CanEditSquad. The other two info types behave alike and leave join
        /// visibility to EnableButtonsByPolicy. Any other value throws.
        /// </summary>
        private void ManageActionButtons()
        {
            var type = _context.GetClanInfoType();
            switch (type)
            {
                case ClanInfoType.MyClan:
                    _leaveButton.gameObject.SetActive(true);
                    _joinButton.gameObject.SetActive(false);
                    _requestJoinButton.gameObject.SetActive(false);
                    _editButton.gameObject.SetActive(_context.Manager.GetPlayerRole().CanEditSquad);
                    break;
                case ClanInfoType.SomeClanButExsitsMy:
                    _leaveButton.gameObject.SetActive(false);
                    _editButton.gameObject.SetActive(false);
                    EnableButtonsByPolicy(type);
                    break;
                case ClanInfoType.SomeClan:
                    _leaveButton.gameObject.SetActive(false);
                    _editButton.gameObject.SetActive(false);
                    EnableButtonsByPolicy(type);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The invite policy picks which join button appears: OPEN shows join, BY_REQUEST shows
        /// request-join, PRIVATE shows neither. When CanTryJoinToClan is false, a shown button
        /// stays visible but gets the desaturate material instead of the default UI one. An unknown
        /// policy is only logged and leaves both buttons as they were.
        /// </summary>
        private void EnableButtonsByPolicy(ClanInfoType infoType)
        {
            var active_material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
            var desaturate_material = Main.Instance.MaterialsCollection.DesaturateMaterial;
            var can_join = _context.CanTryJoinToClan(infoType, _clan);
            switch (_clan.InvitePolicy)
            {
                case ClanInvitePolicy.OPEN:
                    _joinButton.gameObject.SetActive(true);
                    _joinButton.material = can_join ? active_material : desaturate_material;
                    _requestJoinButton.gameObject.SetActive(false);
                    break;
                case ClanInvitePolicy.BY_REQUEST:
                    _joinButton.gameObject.SetActive(false);
                    _requestJoinButton.gameObject.SetActive(true);
                    _requestJoinButton.material = can_join ? active_material : desaturate_material;
                    break;
                case ClanInvitePolicy.PRIVATE:
                    _joinButton.gameObject.SetActive(false);
                    _requestJoinButton.gameObject.SetActive(false);
                    break;
                default:
                    Logger.Error("EnableButtonsByPolicy unknown policy " + _clan.InvitePolicy);
                    break;
            }
        }

        /// <summary>
        /// Hides any confirmation already open before showing a new yes/no dialog, so at most one
        /// is tracked at a time.
        /// </summary>
        public void OnLeaveClanClicked()
        {
            if (_leaveConfirmDialog != null) { _leaveConfirmDialog.Hide(); }
            _leaveConfirmDialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
            _leaveConfirmDialog.InitYesNoDialog(
                Localization.Get("LID.Attention"),
                Localization.Get("LID.Clans.LeaveClanQuestion"),
                Localization.Get("LID.Yes"),
                Localization.Get("LID.No"));
            // The answer comes back through OnLeaveClanSubmitted.
            _leaveConfirmDialog.OnYesNo = OnLeaveClanSubmitted;
        }

        /// <summary>
        /// Drops the dialog reference whatever the answer. A missing context only logs a warning
        /// and returns, and only a yes answer leaves the clan.
        /// </summary>
        private void OnLeaveClanSubmitted(bool value)
        {
            _leaveConfirmDialog = null;
            if (_context == null)
            {
                Logger.Warning("ClanInfoPage.OnLeaveClanSubmitted no context");
                return;
            }
            if (value) { _context.Manager.LeaveClan(); }
        }

        /// <summary>
        /// Both join buttons go to the same TryJoinClan call with the displayed clan.
        /// </summary>
        public void OnJoinClanClicked()
        {
            _context.Manager.TryJoinClan(_clan);
        }
        
        public void OnRequestJoinToClanClicked()
        {
            _context.Manager.TryJoinClan(_clan);
        }

        /// <summary>
        /// Builds an edit context from the current one and switches the same dialog to that
        /// context's first tab.
        /// </summary>
        public void OnEditClanClicked()
        {
            var new_context = ClanDialogStateContext.CreateForEdit(_context);
            new_context.Dialog.SetPages(new_context, new_context.GetFirtsTabType());
        }

        /// <summary>
        /// Some fields reset to neutral values rather than blanks: rating and minimum rating show a
        /// formatted 0, and the policy label shows OPEN. The carousel and buttons are left as they
        /// are.
        /// </summary>
        protected override void ClearPage()
        {
            if (_leaveConfirmDialog != null)
            {
                _leaveConfirmDialog.Hide();
                _leaveConfirmDialog = null;
            }

            _clanName.text = string.Empty;
            _ratingValue.text = StringUtils.FormatInt(0);
            ClearEmblem();
            _description.text = string.Empty;
            _membersCount.text = string.Empty;
            _clanPolicy.text = ClanUtils.GetClanTypeLocalization(ClanInvitePolicy.OPEN);
            _minRatingText.text = StringUtils.FormatInt(0);
            _locale.text = Localization.Get(string.Empty);
        }

        /// <summary>
        /// Detaches the emblem before Destroy. Unity destroys objects at the end of the frame, so
        /// otherwise the old emblem would stay under the container beside the new one until then.
        /// </summary>
        private void ClearEmblem()
        {
            if (_emblem != null)
            {
                _emblem.transform.SetParent(null);
                Destroy(_emblem.gameObject);
            }
        }

        /// <summary>
        /// BackAction takes precedence over BackContext: the dialog is hidden first and then the
        /// action runs. Otherwise the dialog switches to BackContext and opens the second entry of
        /// its Pages values in enumeration order. That context needs at least two pages, or the
        /// index throws.
        /// </summary>
        public void OnBackButtonClicked()
        {
            if (_context.BackAction != null)
            {
                _context.Dialog.Hide();
                _context.BackAction();                
            }
            else if (_context.BackContext != null)
            {
                _context.Dialog.SetPages(_context.BackContext, _context.BackContext.Pages.Values.ToList()[1]);                
            }            
        }
    }
}
