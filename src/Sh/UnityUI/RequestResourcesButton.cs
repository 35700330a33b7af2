/*
 * Resource-request button in the clan chat whose appearance is polled every frame. Update derives
 * a State from clan membership, the donate system's cooldown and the clan manager's lock. SetState
 * applies visuals only when the state differs from the last one, while the cooldown text is
 * rewritten every frame. OnClick reads the last state and either shows a cooldown message or hides
 * the keyboard and opens the donate dialog. Init must supply the keyboard callback before the
 * first click.
 */
using System;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.UnityUI.Dialogs.Clans;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class RequestResourcesButton : MonoBehaviour
    {
#pragma warning disable 649
        [SerializeField]
        private Image _background;
        [SerializeField]
        private GameObject _timerIcon;
        [SerializeField]
        private Text _text;
        [SerializeField]
        private GameObject _fullObject;
#pragma warning restore 649
        /// <summary>
        /// Starts as Unknown so the first state set by Update always differs and gets applied.
        /// </summary>
        private State _lastState = State.Unknown;
        private Action<bool> _hideKeyboardAction;

        public void SetVisible(bool value)
        {
            _fullObject.SetActive(value);
        }

        protected void Update()
        {
            if (!Main.Instance.Session.ClanManager.IsPlayerInClan())
            {
                SetState(State.Disabled);
                return;
            }

            var donateSystem = Main.Instance.Session.ClanManager.GetDonateSystem();
            if (donateSystem.RequestIsOnCooldown())
            {
                SetState(State.OnCooldown);
                // Rewritten every frame because the remaining seconds change while the state stays
                // OnCooldown.
                _text.text = DateUtils.FormatSeconds(donateSystem.GetRequestLeftCooldownTime(), 2);
            }
            else
            {
                // ReadyLocked only desaturates the background; OnClick still opens the dialog in
                // this state.
                SetState(Main.Instance.Session.ClanManager.IsLocked() ? State.ReadyLocked : State.Ready);
            }
        }

        private void SetState(State newState)
        {
            if (_lastState == newState)
            {
                return;
            }
            _lastState = newState;

            switch (newState)
            {
                case State.Disabled:
                    SetVisible(false);
                    break;
                case State.OnCooldown:
                    SetVisible(true);
                    _timerIcon.SetActive(true);
                    _background.material = Main.Instance.MaterialsCollection.DesaturateMaterial;
                    break;
                case State.Ready:
                    SetVisible(true);
                    _timerIcon.SetActive(false);
                    _text.text = Localization.Get("LID.Chat.RequestResources");
                    _background.material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
                    break;
                case State.ReadyLocked:
                    SetVisible(true);
                    _timerIcon.SetActive(false);
                    _text.text = Localization.Get("LID.Chat.RequestResources");
                    _background.material = Main.Instance.MaterialsCollection.DesaturateMaterial;
                    break;
                // Unknown changes no visuals.
                case State.Unknown:
                default:
                    break;
            }
        }

        /// <summary>
        /// Relies on the state from the last Update; Disabled hides the whole object, so clicks
        /// only come from the visible states.
        /// </summary>
        public void OnClick()
        {
            if (_lastState == State.OnCooldown)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clan.RequestResources.OnCooldown"));
                return;
            }
            _hideKeyboardAction(false);
            Main.Instance.GuiManager.ShowDialog<RequestResourcesDonateDialog>().Init();
        }

        public void Init(Action<bool> hideKeyboardAction)
        {
            _hideKeyboardAction = hideKeyboardAction;
        }

        private enum State
        {
            Unknown,
            Disabled,
            OnCooldown,
            Ready,
            ReadyLocked
        }
    }
}
