/*
 * Message dialog configured either with a single OK button or with a Yes/No pair, plus a label, an
 * info text that scrolls only when it overflows, and an optional close button. Button clicks
 * invoke the public OnOk or OnYesNo callbacks and usually hide the dialog. Hide clears both
 * callbacks, so they must be set again each time the dialog is shown. The dialog counts as modal
 * when it has an OK callback and no visible close button.
 */
#region Using Directives

using UnityEngine;
using UnityEngine.UI;

using System;

#endregion

namespace Sh.UnityUI
{
    /// <summary>
    /// Dialog with info text and OK button
    /// </summary>
    public class SimpleDialog : BaseDialog
    {
        #region Fields

        [SerializeField]
        private Text _labelText;
        [SerializeField]
        private Text _infoText;
        [SerializeField]
        private Text _okText;
        [SerializeField]
        private Text _yesText;
        [SerializeField]
        private Text _noText;
        [SerializeField]
        private GameObject _closeButtonFrame;
        [SerializeField]
        private Button _okButton;
        [SerializeField]
        private Button _yesButton;
        [SerializeField]
        private Button _noButton;
        [SerializeField]
        private Button _resetButton;
        [SerializeField]
        private ScrollRect _scrollRect;

        public Action OnOk;
        public Action<bool> OnYesNo;
        /// <summary>
        /// Only DoNotCloseOnOk changes this, and nothing in this class sets it back to true.
        /// </summary>
        private bool _closeOnOk = true;

        #endregion

        #region Methods

        public override bool AllowedInTutor
        {
            get { return true; }
        }

        public void InitOkDialog(string label, string info, string okText)
        {
            _labelText.text = label;
            _okText.text = okText;
            SetInfoText(info);

            // Both Init methods hide the reset button, so ShowResetGame must be called after them
            // for it to stay visible.
            _okButton.gameObject.SetActive(true);
            _yesButton.gameObject.SetActive(false);
            _noButton.gameObject.SetActive(false);
            _resetButton.gameObject.SetActive(false);
        }

        public void InitYesNoDialog(string label, string info, string yesText, string noText)
        {
            _labelText.text = label;
            SetInfoText(info);
            _yesText.text = yesText;
            _noText.text = noText;

            _okButton.gameObject.SetActive(false);
            _yesButton.gameObject.SetActive(true);
            _noButton.gameObject.SetActive(true);
            _resetButton.gameObject.SetActive(false);
        }

        public void EnableCloseButton(bool enable)
        {
            _closeButtonFrame.SetActive(enable);
        }

        private void SetInfoText(string info)
        {
            _infoText.text = info;

            // Example: text needing 120 units in a 300-unit viewport fits, so scrolling is off and
            // the text is centred; at 400 units scrolling is on and the pivot moves to the top
            // edge so the text starts at the top.
            if (_infoText.preferredHeight < _scrollRect.GetComponent<RectTransform>().rect.height)
            {
                _scrollRect.enabled = false;
                _infoText.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0.5f);
            }
            else
            {
                _scrollRect.enabled = true;
                _infoText.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 1);
            }
        }

        public void OnOkButton()
        {
            if (OnOk != null)
            {
                OnOk();
            }

            // When closing is disabled, the OK callback stays assigned, so every further OK click
            // calls it again.
            if (_closeOnOk)
            {
                Hide();
            }
        }

        public void DoNotCloseOnOk()
        {
            _closeOnOk = false;
        }

        public void OnYesButton()
        {
            if (OnYesNo != null)
            {
                OnYesNo(true);
            }
            Hide();
        }

        public void OnNoButton()
        {
            if (OnYesNo != null)
            {
                OnYesNo(false);
            }
            Hide();
        }

        public void OnCloseButton()
        {
            Hide();
        }

        /// <summary>
        /// Back counts as OK when an OK callback exists and as No otherwise; with neither callback
        /// set it only hides.
        /// </summary>
        public override void HandleBack()
        {
            if (OnOk != null)
            {
                OnOk();
            }
            else if (OnYesNo != null)
            {
                OnYesNo(false);
            }
            Hide();
        }

        public override void Hide(bool immediate = false)
        {
            // Callbacks are dropped on every hide path, including back and close, before the base
            // hide runs.
            OnOk = null;
            OnYesNo = null;
            base.Hide(immediate);
        }

        public void OnResetGameClick()
        {
        }

        public void ShowResetGame()
        {
            _resetButton.gameObject.SetActive(true);
        }

        private bool WithCloseButton()
        {
            // activeInHierarchy is also false while any parent is inactive, not only when the
            // frame itself is switched off.
            return _closeButtonFrame.activeInHierarchy;
        }

        public override bool IsModal()
        {
            return !WithCloseButton() && OnOk != null;
        }

        #endregion
    }
}
