/*
 * Warns the player about refunds, with texts chosen by refund count and a large-payer flag, and
 * applies the refund notification when the player leaves the dialog. Support waits for the
 * server's answer to the apply call before it hides or reloads and opens support. Closing or
 * pressing back applies without waiting and hides at once. With ShouldReload set, both paths force
 * authorization next time and reload the scene. ApplyWithCallback sends the apply request only
 * once per dialog instance, whichever path runs first.
 */
using JetBrains.Annotations;
using Sh.Data;
using Sh.ResourceLoading.Icons;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Refunds
{
    public class RefundWarningDialog : BaseDialog
    {
        [SerializeField] private Image _icon;
        [SerializeField] private Text _captionText;
        [SerializeField] private Text _topText;
        [SerializeField] private Text _bottomText;
        [SerializeField] private RectTransform _linesContainer;
        [SerializeField] private RefundWarnindDialogLine _linePrefab;
        [SerializeField] private GameObject _throbber;
        [SerializeField] private GameObject[] _buttonsToDisable;

        private int _notificationId;
        private bool _applied;

        public bool ShouldReload { get; private set; }

        [UsedImplicitly]
        public RefundWarningDialog()
        {
        }

        public override bool IsModal()
        {
            return true;
        }

        public void Init(RefundWarningNotification notification, int notificationId, bool shouldReload)
        {
            _throbber.SetActive(false);

            ShouldReload = shouldReload;

            _notificationId = notificationId;

            _icon.gameObject.SetActive(false);
            // The icon stays hidden until its image has loaded.
            RawIconLoader.Load(_icon, "PrincessScared", () => { _icon.gameObject.SetActive(true); });

            Settings.RefundSettings.Types.RefundWarningLevel warningLevel = DataHelper.Refunds.GetWarningLevel(notification.RefundsCount,
                                                                                                               notification.LargePayedPlayer);

            _captionText.text = Localization.Get(warningLevel.Caption);
            _topText.text = Localization.Get(warningLevel.TopText);
            // An empty bottom key leaves the text blank instead of being passed to Localization.
            _bottomText.text = string.IsNullOrEmpty(warningLevel.BottomText) ? string.Empty : Localization.Get(warningLevel.BottomText);

            // Each localization key in the warning level's line list is shown as one line in the
            // container.
            UIUtils.EnsureChildrenCountAndInitElements(_linesContainer, _linePrefab, warningLevel.LinesList,
                                                       delegate(RefundWarnindDialogLine line, string value) { line.Init(Localization.Get(value)); });
        }

        public void OnSupportClick()
        {
            _throbber.SetActive(true);
            // The listed buttons are desaturated while the apply request is pending.
            foreach (GameObject disabledButton in _buttonsToDisable)
            {
                Desaturation.SetEnabled(disabledButton, true);
            }

            ApplyWithCallback(OnApplyResponse);
        }

        private void OnApplyResponse(BaseResponse obj)
        {
            // On an error or failed authorization the handler returns early, so the dialog is
            // neither hidden nor reloaded and support is not opened.
            if (obj.Type == BaseResponse.Types.Type.ERROR || obj.Type == BaseResponse.Types.Type.AUTHORIZE_FAIL)
            {
                return;
            }

            if (ShouldReload)
            {
                StartReload();
            }
            else
            {
                Hide();
            }

            MRGSWrapper.OpenSupportOnMakeRequestCategory();
        }

        public override bool IsHandleBackForbidden()
        {
            return false;
        }

        public override void HandleBack()
        {
            OnCloseClick();
        }

        public void OnCloseClick()
        {
            // The apply request is sent without waiting for its reply before hiding; back presses
            // also arrive here through HandleBack.
            ApplyWithCallback();
            Hide();
            if (ShouldReload)
            {
                StartReload();
            }
        }

        private static void StartReload()
        {
            AuthorizeTask.SetForcedAuthorizationNextTime();
            Main.Instance.SceneController.Reload(ReloadReason.Refund);
        }

        public void ApplyAndHide()
        {
            ApplyWithCallback();
            Hide();
        }

        private void ApplyWithCallback(System.Action<BaseResponse> onAnyResponse = null)
        {
            // The _applied flag stops a second request when two paths run, for example Support
            // followed by back. A null callback is replaced by a lambda that does nothing.
            if (_applied)
            {
                return;
            }

            _applied = true;
            Main.Instance.Session.Notifications.ApplyWithCallback(_notificationId, onAnyResponse ?? (response => {}));
        }

        public void SetShouldReload()
        {
            // This can only turn the reload on; Init is the one place that sets it from an
            // argument.
            ShouldReload = true;
        }
    }
}
