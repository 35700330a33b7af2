/*
 * Shows a tooltip for a character, with a name header and action buttons whose visibility and
 * behavior come from a context object. Enabling the tooltip subscribes it to clan events that hide
 * it and starts a coroutine that hides it after one frame. Init must run before that frame passes:
 * it fills the full or the small header, refreshes the buttons and stops the coroutine. Disabling
 * unsubscribes and clears the context. Button clicks are routed back through the context to the
 * logic for each button type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.UnityUI.CharacterTooltipButtonLogic;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI {

    public class CharacterTooltip : BaseTooltip {

        /// <summary>
        /// Groups the full header's fields. Init toggles FullObject against the small header.
        /// </summary>
        [Serializable]
        public struct TooltipHead {
            public GameObject FullObject;
            public Text Name;
            public Text Level;
            public Text Rating;
        }

        /// <summary>
        /// Pairs a button object with the type used to fetch its logic from the context.
        /// </summary>
        [Serializable]
        public class ButtonWithType {
            public GameObject Button;
            public CharacterTooltipContext.ButtonType Type;
        }

        [SerializeField]
        private Text _characterName;

        [SerializeField]
        private List<ButtonWithType> _buttons;

        [SerializeField]
        private GameObject _delimiter;

        [SerializeField]
        private GameObject _smallHead;
        
        [SerializeField]
        private TooltipHead _fullHead;

        private CharacterTooltipContext _context;

        /// <summary>
        /// Kept so Init can stop the auto-close coroutine that OnEnable started.
        /// </summary>
        private IEnumerator _autoCloseCoroutine;

        private void OnEnable() {
            // Each subscription here is removed one for one in OnDisable, which ties them to the
            // enabled period.
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan += HideOnEvent;
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerRoleChanged += HideOnEvent;
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged += HideOnClanEvent;
            // A new enumerator is created on every enable, so a re-enabled tooltip closes itself
            // again unless Init follows.
            _autoCloseCoroutine = AutoCloseCoroutine();
            StartCoroutine(_autoCloseCoroutine);
        }

        private void OnDisable() {
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan -= HideOnEvent;
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerRoleChanged -= HideOnEvent;
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged -= HideOnClanEvent;
            if (_context != null) {
                _context.Clear();
            }
        }

        private IEnumerator AutoCloseCoroutine() {
            // Waits one frame. If Init has not stopped the coroutine by then, the tooltip hides.
            yield return null;
            Logger.Error("CharacterTooltip.AutoCloseCoroutine complete");
            Hide();
        }

        private void HideOnEvent() {
            Hide();
        }

        private void HideOnClanEvent() {
            // The context decides whether a clan change should close this tooltip.
            if (_context.HideOnClanEvent()) {
                Hide();
            }             
        }

        public void Init(CharacterTooltipContext context) {
            try {
                _context = context;               
                // The context picks the header layout. Only the full header shows level and
                // rating, formatted as integers.
                if (_context.ShowFullHead()) {
                    _fullHead.Name.text = _context.Name;
                    _fullHead.Level.text = StringUtils.FormatInt(_context.Level);
                    _fullHead.Rating.text = StringUtils.FormatInt(_context.Rating);
                    _fullHead.FullObject.SetActive(true);
                    _smallHead.SetActive(false);
                } else {
                    _characterName.text = _context.Name;
                    _fullHead.FullObject.SetActive(false);
                    _smallHead.SetActive(true);
                }                
                RefreshButtons();
                // Auto-close is cancelled only after filling succeeds. An exception above skips
                // this step, and the catch reports it and hides the tooltip.
                if (_autoCloseCoroutine != null) {
                    StopCoroutine(_autoCloseCoroutine);
                    _autoCloseCoroutine = null;
                }
            } catch (Exception exc) {
                ErrorHandler.SilentReportException("CharacterTooltip.Init exception", exc);
                Hide();
            }
        }

        private void RefreshButtons() {
            // The context receives a hide callback first, before any button logic is asked for its
            // state.
            _context.ArmForTooltip(() => { Hide(); });
            var delimiter = false;
            var anyButtonIsVisible = false;
            // Enabled and grayed-out buttons differ only in material. Both count as visible, and
            // both can turn on the delimiter.
            foreach (var buttonWithType in _buttons) {
                var button = buttonWithType.Button;
                var buttonLogic = _context.GetButtonLogic(buttonWithType.Type);
                var buttonState = buttonLogic.GetState();
                switch (buttonState) {
                    case CharacterTooltipButtonState.Enabled: {
                        button.GetComponent<Image>().material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
                        button.SetActive(true);
                        // The delimiter shows if any visible button's logic asks for it.
                        delimiter |= buttonLogic.AfterDelimiter();
                        anyButtonIsVisible = true;
                        break;
                    }
                    case CharacterTooltipButtonState.GrayedOut: {
                        button.GetComponent<Image>().material = Main.Instance.MaterialsCollection.DesaturateMaterial;
                        button.SetActive(true);
                        delimiter |= buttonLogic.AfterDelimiter();
                        anyButtonIsVisible = true;
                        break;
                    }
                    case CharacterTooltipButtonState.Hidden: {
                        button.SetActive(false);
                        break;
                    }
                    default: {
                        Logger.Error($"CharacterTooltip.RefreshButtonLogic unknown button state {buttonState}");
                        break;
                    }
                }
            }
            _delimiter.SetActive(delimiter);
            // If every button ended up hidden, the tooltip hides itself rather than stay open with
            // no actions.
            if (!anyButtonIsVisible) {
                Logger.Warning("CharacterTooltip.RefreshButtonLogic no visible buttons: autohide");
                Hide();
            }
        }

        public void OnButtonClick(GameObject button) {
            // Buttons are matched by object reference. A click from an object that is not in the
            // list is logged and ignored.
            var buttonWithType = _buttons.FirstOrDefault(candidate => candidate.Button == button);
            if (buttonWithType == null) {
                Logger.Error("CharacterTooltip.OnButtonClick wrong button");
                return;
            }
            var buttonLogic = _context.GetButtonLogic(buttonWithType.Type);
            var buttonState = buttonLogic.GetState();
            // The state is read again at click time. A button that is now hidden performs no
            // action and closes the tooltip.
            if (buttonState == CharacterTooltipButtonState.Hidden) {
                Logger.Error($"CharacterTooltip.OnButtonClick wrong state {buttonLogic.GetType().Name}");
                Hide();
                return;
            }
            // When the logic asks for it, Hide runs before PerformClick, so the action starts with
            // the tooltip already hidden.
            if (buttonLogic.ShouldHideOnClick()) {
                Hide();
            }
            buttonLogic.PerformClick();
        }
    }
}
