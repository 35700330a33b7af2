/*
 * Shows the main clan war screen, with state and resource panels, two loaded character icons and
 * the player's clan emblem. Init must be called after the dialog is created. It stores the
 * manager, subscribes Refresh to clan war and clan events, and sets up the panels and emblem.
 * Refresh updates the state panel while clan wars stay enabled on the server, and closes the
 * dialog when they do not. Entering or leaving a clan also closes the dialog. OnDestroy detaches
 * the handlers that Init attached. The button handlers open a tooltip, the war history, the clan
 * dialog or the clans rating tab.
 */
using System.Collections;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Clans.ClanWars;
using Sh.ResourceLoading.Icons;
using Sh.UnityUI.Dialogs.ClanWars.ResourcePanel;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Dialogs.ClanWars.ClanWarHistory;
using Sh.UnityUI.Dialogs.Clans;
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars
{
    public class ClanWarDialog : BaseDialog
    {
        [SerializeField] private ClanEmblemView _emblemPrefab;
        [SerializeField] private ClanWarStatePanel _statePanel;
        [SerializeField] private Image _warriorIcon;
        [SerializeField] private RawIconLoader _warriorLoader;
        [SerializeField] private Image _magicianIcon;
        [SerializeField] private RawIconLoader _magicianLoader;
        [SerializeField] private ClanResourcePanel _resourcePanel;
        [SerializeField] private RectTransform _helpButtonTransform;
        [SerializeField] private RectTransform _clanEmblemContainer;
        private IClanWarsManager _manager;

        /// <summary>
        /// Each icon stays hidden until its loader invokes the callback, which then activates the
        /// icon's object.
        /// </summary>
        protected void Awake()
        {
            Main.Instance.GuiManager.Chat.AddChatTo(transform);
            _warriorLoader.Load(_warriorIcon,
                () => { _warriorIcon.gameObject.SetActive(true); }, "clanWarWarrior");
            _magicianLoader.Load(_magicianIcon,
                () => { _magicianIcon.gameObject.SetActive(true); }, "clanWarMag");
        }

        public void Init(ClanWarsManager manager, bool highlightChestButton)
        {
            _manager = manager;
            _manager.Events.CommandToServerSentOrReceived += Refresh;
            _manager.Events.ShortClanWarStateChanged += Refresh;
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged += Refresh;
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan += OnPlayerEntersOrLeavesClan;
            _statePanel.Init(_manager);
            _resourcePanel.Init(highlightChestButton);
            InitClanEmblem();
            // When the manager reports a positive waiting time, one extra refresh is scheduled
            // after that many seconds. For example, a value of 30 refreshes the dialog 30 seconds
            // after Init.
            if (_manager.ClanMemberWaitingTime > 0)
            {
                StartCoroutine(DelayedRefresh(_manager.ClanMemberWaitingTime));
            }
        }

        /// <summary>
        /// The coroutine belongs to this component, so destroying the dialog stops the pending
        /// refresh.
        /// </summary>
        private IEnumerator DelayedRefresh(int delay)
        {
            yield return new WaitForSeconds(delay);
            Refresh();
        }

        private void InitClanEmblem()
        {
            // Players outside a clan get no emblem, and the container stays empty.
            if (Main.Instance.Session.ClanManager.IsPlayerInClan())
            {   
                var emblemView = Instantiate(_emblemPrefab);
                // The emblem is drawn in white, and the view then follows later changes to the
                // player's clan by itself.
                emblemView.Init(Main.Instance.Session.ClanManager.GetPlayerClan().Emblem, "#FFFFFF");
                emblemView.SubscribeToPlayerClanChanges();
                // Passing false keeps the emblem's local layout values instead of its world
                // position under the new parent.
                emblemView.transform.SetParent(_clanEmblemContainer, false);
            }
        }

        private void OnPlayerEntersOrLeavesClan()
        {
            Hide(false);
        }

        private void Refresh()
        {
            // Leaving a clan is handled by OnPlayerEntersOrLeavesClan, so this refresh just does
            // nothing when the player has no clan.
            if (!Main.Instance.Session.ClanManager.IsPlayerInClan())
            {
                return;
            }

            if (_manager.IsClanWarsEnabledOnServer())
            {
                _statePanel.Refresh();
            }
            else
            {
                // Clan wars turned off on the server close the dialog instead of updating it.
                Hide(false);
            }
        }

        public void OnHelpButtonClicked()
        {
            // The tooltip is attached to the enclosing GUI and placed at the help button's world
            // position.
            var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltipWithHeaderLeftAligned>(
                GetComponentInParent<GuiBase>(),
                _helpButtonTransform.position);
            tooltip.Init(
                Localization.Get("LID.ClanWar.MainDialogTooltip.Title"),
                Localization.Get("LID.ClanWar.MainDialogTooltip.Description"));
        }

        public void OnClanWarLogClicked()
        {
            Main.Instance.GuiManager.ShowDialog<ClanWarsHistoryDialog>();
        }

        public void OnClanInfoClicked()
        {
            Main.Instance.GuiManager.ShowDialog<ClanDialog>().Init(false, null);
        }
        
        public void OnRatingInfoClicked()
        {
            Main.Instance.GuiManager.ShowDialog<RatingAndFriendsDialog>().SelectTab(RatingAndFriendsDialog.PageType.ClansRating);
        }

        /// <summary>
        /// Uses the _manager stored by Init, so it expects Init to have run.
        /// </summary>
        private void OnDestroy()
        {
            _manager.Events.CommandToServerSentOrReceived -= Refresh;
            _manager.Events.ShortClanWarStateChanged -= Refresh;
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged -= Refresh;
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan -= OnPlayerEntersOrLeavesClan;
        }

        /// <summary>
        /// The next three overrides close chat, hide the previous GUI, and ignore clicks outside
        /// the dialog.
        /// </summary>
        public override bool ShouldCloseChat()
        {
            return true;
        }
        
        public override bool ShouldHidePreviousGui()
        {
            return true;
        }
        
        public override bool ShouldBeClosedByClickOutside()
        {
            return false;
        }
    }
}
