/*
 * Dialog view for one present, driven through IPresentDescriptionView. A presenter calls the
 * setters to fill the name, icon, sender, lifetime, description and navigation buttons, and
 * supplies the click handlers. Awake puts the view in its loading state, the icon loader ends it,
 * and OnDestroyed tells listeners when the dialog object is destroyed.
 */
using System;
using Sh.ResourceLoading.Icons;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class PresentDescriptionDialog : BaseDialog, IPresentDescriptionView
    {
        public event Action OnDestroyed;
        
        [SerializeField] private Text _titleLabel;
        [SerializeField] private Image _iconImage;
        [SerializeField] private GameObject _iconThrobber;
        
        [SerializeField] private Text _senderNameLabel;
        [SerializeField] private Text _unknownSenderName;
        [SerializeField] private Button _senderInfoButton;
        
        [SerializeField] private Button _removeButton;
        
        [SerializeField] private GameObject _lifeTimePanel;
        [SerializeField] private Timer _lifetimeTimer;
        
        [SerializeField] private Text _descriptionLabel;

        [SerializeField] private Button _previousPresentButton;
        [SerializeField] private Button _nextPresentButton;
        
        [SerializeField] private GameObject _newPresentPanel;
        [SerializeField] private Text _newPresentText;

        /// <summary>
        /// Fills a sender tooltip after it opens. It is null until a handler is set, and until then
        /// the sender button does nothing.
        /// </summary>
        private Action<CharacterTooltip> _prepareTooltipHandler;

        #region MonoBehaviour__

        /// <summary>
        /// The sender button stays disabled until SetPrepareSenderTooltipHandler is called.
        /// </summary>
        protected void Awake()
        {
            _iconThrobber.SetActive(true);
            _iconImage.enabled = false;
            _senderInfoButton.enabled = false;
            _newPresentPanel.SetActive(false);
            _newPresentText.text = Localization.Get("LID.Present.New");
        }
        
        protected void OnDestroy()
        {
            if (OnDestroyed != null) {
                OnDestroyed();
            }
        }
        
        #endregion

        #region IPresentDescriptionView__

        public void SetName(string text)
        {
            _titleLabel.text = text;
        }
        
        public void SetIcon(string iconName)
        {
            // The callback reveals the icon and hides the throbber once loading finishes.
            RawIconLoader.Load(_iconImage, iconName, () => {
                _iconThrobber.SetActive(false);
                _iconImage.enabled = true;
            });
        }
        
        /// <summary>
        /// The flag chooses between the real name and the unknown-sender label; the name text is
        /// assigned even when it is hidden.
        /// </summary>
        public void SetSenderName(string senderName, bool visibleSender)
        {
            _senderNameLabel.gameObject.SetActive(visibleSender);
            _unknownSenderName.gameObject.SetActive(!visibleSender);
            _senderNameLabel.text = senderName;
        }

        /// <summary>
        /// Listeners are replaced rather than added, so repeated calls leave a single click
        /// handler.
        /// </summary>
        public void SetPrepareSenderTooltipHandler(Action<CharacterTooltip> clickHandler)
        {
            _senderInfoButton.enabled = true;
            _prepareTooltipHandler = clickHandler;
            _senderInfoButton.onClick.RemoveAllListeners();
            _senderInfoButton.onClick.AddListener(ShowSenderTooltip);
        }
        
        /// <summary>
        /// Replaces any earlier handler; the next and previous buttons follow the same pattern.
        /// </summary>
        public void SetRemoveClickHandler(Action clickHandler)
        {
            _removeButton.onClick.RemoveAllListeners();
            _removeButton.onClick.AddListener(() => clickHandler());
        }

        /// <summary>
        /// The panel shows only for a positive lifetime; a null value compares false against 0 and
        /// hides it too. Remaining time is the expiry moment minus the server time: sendTime 1000,
        /// lifetime 3600 and server time 2000 give 2600 seconds.
        /// </summary>
        public void SetLifeTime(int? seconds, int sendTime)
        {
            var visible = seconds != null && seconds > 0;
            _lifeTimePanel.SetActive(visible);
            if (visible) {
                var timeLeft = sendTime + seconds.Value - GameTime.ServerTime;
                _lifetimeTimer.Init(timeLeft);
            }
        }

        /// <summary>
        /// Null or empty text hides the label and leaves its old text in place.
        /// </summary>
        public void SetDescription(string text)
        {
            var visible = !string.IsNullOrEmpty(text);
            _descriptionLabel.gameObject.SetActive(visible);
            if (visible) {
                _descriptionLabel.text = text;
            }
        }
        
        public void SetCanRemove(bool canRemove)
        {
            _removeButton.gameObject.SetActive(canRemove);
        }
        
        public void SetNextPresentVisible(bool visible)
        {
            _nextPresentButton.gameObject.SetActive(visible);
        }

        public void SetNextPresentHandler(Action handler)
        {
            _nextPresentButton.onClick.RemoveAllListeners();
            _nextPresentButton.onClick.AddListener(() => handler());
        }
        
        public void SetPreviousPresentVisible(bool visible)
        {
            _previousPresentButton.gameObject.SetActive(visible);
        }

        public void SetPreviousPresentHandler(Action handler)
        {
            _previousPresentButton.onClick.RemoveAllListeners();
            _previousPresentButton.onClick.AddListener(() => handler());
        }
        
        public void SetNewPanelVisible(bool visible)
        {
            _newPresentPanel.SetActive(visible);
        }
        #endregion
        
        /// <summary>
        /// Opens a character tooltip at the sender button, then hands it to the stored handler to
        /// fill.
        /// </summary>
        private void ShowSenderTooltip()
        {
            if (_prepareTooltipHandler != null) {
                var tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(this, _senderInfoButton.transform.position);
                _prepareTooltipHandler(tooltip);
            }
        }
    }
}
