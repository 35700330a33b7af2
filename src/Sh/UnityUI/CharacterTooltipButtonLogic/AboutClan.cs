/*
 * A tooltip button that opens the info dialog for the character's clan, shown only when the
 * character has a clan. A click sends one clan info request and subscribes to the clan data event.
 * The handler reacts to the matching clan or to an empty result: it unsubscribes, hides the
 * tooltip, and either shows a not-found message or opens the clan dialog. Dispose removes the
 * subscription if no response came.
 */
using System;
using Sh.Clans;
using Sh.UI;
using Sh.Utils.Log;

namespace Sh.UnityUI.CharacterTooltipButtonLogic {

    public class AboutClan : ICharacterTooltipButtonLogic {
        
        private readonly ITooltipCharacterInfo _character;

        private readonly Action _backAction;

        private readonly Action _hideClanDialogAction;

        private readonly Action _hideTooltipAction;

        private readonly bool _closeActiveDialogs;

        /// <summary>
        /// Blocks repeat requests while one is pending. It is cleared as soon as any response
        /// arrives, including one for a different clan.
        /// </summary>
        private bool _requestSent;

        public AboutClan(ITooltipCharacterInfo character, Action backAction, Action hideTooltipAction, bool closeActiveDialogs, Action hideClanDialogCallback) {
            _character = character;
            _backAction = backAction;
            _hideClanDialogAction = hideClanDialogCallback;
            _hideTooltipAction = hideTooltipAction;
            _closeActiveDialogs = closeActiveDialogs;
        }

        public CharacterTooltipButtonState GetState() {
            return _character.HasClan() ? CharacterTooltipButtonState.Enabled : CharacterTooltipButtonState.Hidden;                             
        }

        public void PerformClick() {
            if (_requestSent) {
                return;
            }            
            _requestSent = true;
            Main.Instance.Session.ClanManager.EventDispatcher.ClanDataChanged += OnClanDataResponse;
            Main.Instance.Session.ClanManager.RequestClanInfo(_character.ClanId);
        }

        private void OnClanDataResponse(IClanDataFull clanData) {
            _requestSent = false;
            // A clan id of 0 is handled as "clan not found".
            if (clanData.Id == 0) {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Error.ClanNotFound"));
                _hideTooltipAction();          
                Main.Instance.Session.ClanManager.EventDispatcher.ClanDataChanged -= OnClanDataResponse;
                return;
            }
            // Data for another clan is ignored, and the handler stays subscribed to wait for the
            // requested one.
            if (clanData.Id != _character.ClanId) {
                Logger.Warning($"AboutClan.OnClanDataResponse another clan {clanData.Id} vs {_character.ClanId}");
                return;
            }
            Main.Instance.Session.ClanManager.EventDispatcher.ClanDataChanged -= OnClanDataResponse;
            _hideTooltipAction();          
            // Other dialogs are closed before the clan dialog opens only when the constructor
            // asked for it.
            if (_closeActiveDialogs) {
                Main.Instance.GuiManager.CloseActiveDialogs();
            }
            var dialog = Main.Instance.GuiManager.ShowDialog<Dialogs.Clans.ClanDialog>();
            // The dialog gets the back action, and the optional hide callback is registered as a
            // close callback.
            dialog.Init(false, clanData, _backAction);
            if (_hideClanDialogAction != null) {
                dialog.AddCloseCallback(_hideClanDialogAction);
            }                                                                                                                          
        }

        public bool AfterDelimiter() {
            return false;
        }

        public void Dispose() {
            Main.Instance.Session.ClanManager.EventDispatcher.ClanDataChanged -= OnClanDataResponse;
        }

        /// <summary>
        /// The tooltip is hidden later, by the response handler, once the clan data arrives.
        /// </summary>
        public bool ShouldHideOnClick() {
            return false;
        }
    }
}
