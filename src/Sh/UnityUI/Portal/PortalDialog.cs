/*
 * Hosts the portal dialog: one swappable content page (main, shop or rating) under a shared page
 * container, plus the resource label, the top-winners strip and the shop and rating toggle
 * buttons. Start subscribes to four portal events and OnDestroy removes them, and the GUI style
 * pushed in Start is popped in OnDestroy. Page changes go through ToggleContent and TryChangePage,
 * which store the target in _nextContent and play a close animation. OnClosePageAnimationComplete
 * then replaces the page instance and plays the open animation, and OnOpenAnimationComplete clears
 * _nextContent so the next change is allowed. Portal state changes refresh the winners strip and
 * are forwarded to the current page.
 */
using Sh.Portal;
using Sh.ResourceLoading.Icons;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
    public class PortalDialog : BaseDialog
    {
        /// <summary>
        /// Animator state names passed to Animator.Play, so they must match state names in
        /// _animator's controller.
        /// </summary>
        private const string OpenPageAnimationName = "PortalDialogOpenPage";
        private const string ClosePageAnimationName = "PortalDialogClosePage";

        [SerializeField]
        private RectTransform _contentPageTransform;
        [SerializeField]
        private Image _npcImage;
        [SerializeField]
        private Text _ourResourcesLabel;
        [SerializeField]
        private Text _ratingEmptyLabel;
        [SerializeField]
        private PortalRatingTopMain _ratingTopPrefab;

        [SerializeField]
        private Sprite _openButtonSprite;
        [SerializeField]
        private Sprite _closeButtonSprite;

        [SerializeField]
        private Image _shopButton;
        [SerializeField]
        private Image _shopButtonBlackout;
        [SerializeField]
        private Text _shopTextLabel;

        [SerializeField]
        private Image _ratingButton;
        [SerializeField]
        private Image _ratingButtonBlackout;
        [SerializeField]
        private Text _ratingTextLabel;

        [SerializeField]
        private Animator _animator;

        [SerializeField]
        private PortalDialogContentPageMain _mainContent;
        [SerializeField]
        private PortalDialogContentPageShop _shopContent;
        [SerializeField]
        private PortalDialogContentPageRating _ratingContent;

        [SerializeField]
        private RectTransform _resourceDescriptionBackground;
        [SerializeField]
        private PortalDialogTutorial _tutorial;
        [SerializeField]
        private RawIconLoader _iconLoader;

        /// <summary>
        /// _currentContent is the live page instance under _contentPageTransform; _nextContent
        /// holds the prefab of a requested page while a transition is in progress and is null
        /// otherwise.
        /// </summary>
        private BasePortalDialogContent _currentContent;
        private BasePortalDialogContent _nextContent;

        private Texture _npcTexture;

        public void TryStartTutorial()
        {
            _tutorial.TryStartTutorial();
        }

        protected void Start()
        {
            var portal = Main.Instance.Session.TravelMap.Portal;
            portal.OnBattlesPhaseEnded += OnBattlesPhaseEnded;
            portal.OnEventEnded += OnEventEnded;
            portal.OnPortalResourcesChanged += OnPortalResourcesChanged;
            portal.OnStateChanged += OnStateChanged;

            // The NPC image stays hidden until the loader's callback runs; the tutorial is then
            // told so it can clone the loaded sprite.
            _iconLoader.Load(_npcImage, () =>
            {
                _npcImage.gameObject.SetActive(true);
                if (_tutorial != null)
                {
                    _tutorial.NpcIconLoaded();
                }
            }, "Trader");

            _ourResourcesLabel.text = StringUtils.FormatInt(portal.GetLocationPortalResourceValue());

            UpdateTopRatingWinners();

            // The first page is instantiated directly, without the close and open animations, so
            // OnShowComplete has to be called by hand here.
            _currentContent = Instantiate(_mainContent);
            _currentContent.RectTransform.SetParent(_contentPageTransform, false);
            _currentContent.OnShowComplete();
            // Both toggle buttons start in their closed look because the main page is the one
            // showing.
            ChangeRatingButtonState(false);
            ChangeShopButtonState(false);
            Main.Instance.GuiManager.Styles.PushStyle(StyleType.Portal);
        }

        protected void OnDestroy()
        {
            var portal = Main.Instance.Session.TravelMap.Portal;
            portal.OnBattlesPhaseEnded -= OnBattlesPhaseEnded;
            portal.OnEventEnded -= OnEventEnded;
            portal.OnPortalResourcesChanged -= OnPortalResourcesChanged;
            portal.OnStateChanged -= OnStateChanged;

            Resources.UnloadAsset(_npcTexture);
            _npcTexture = null;
            Main.Instance.GuiManager.Styles.PopStyle(StyleType.Portal);
        }

        private void UpdateTopRatingWinners()
        {
            var winners = Main.Instance.Session.TravelMap.Portal.GetRatingTopWinners();
            _ratingEmptyLabel.gameObject.SetActive(winners.Count == 0);

            // GetComponentsInChildren without includeInactive skips inactive objects, so an
            // inactive template is kept while the active copies from the previous fill are
            // removed.
            var exRatingTopWinners = _ratingTopPrefab.transform.parent.GetComponentsInChildren<PortalRatingTopMain>();
            foreach (var exRatingTopElement in exRatingTopWinners)
            {
                // Destroy only takes effect at the end of the frame; unparenting first takes the
                // old entries out of the layout at once.
                exRatingTopElement.transform.SetParent(null);
                Destroy(exRatingTopElement.gameObject);
            }

            // Ranks are 1-based: winners[0] gets place 1, winners[1] place 2.
            for (int i = 0; i < winners.Count; i++)
            {
                var topElement = Instantiate(
                    _ratingTopPrefab,
                    _ratingTopPrefab.transform.parent, false);
                topElement.gameObject.SetActive(true);
                topElement.Init(i + 1, winners[i]);
            }
        }

        private void OnBattlesPhaseEnded()
        {
            // Exact type match, not a subclass check; only the main page has the event-ended
            // animation.
            if (_currentContent != null &&
                _currentContent.GetType() == typeof(PortalDialogContentPageMain))
            {
                var content = (PortalDialogContentPageMain)_currentContent;
                content.TryPlayEventEndedAnimation();
            }
        }

        private void OnEventEnded()
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Portal.Event.Ended"));
            Hide(false);
        }

        /// <summary>
        /// True when a page of the prefab's type is showing or is the one being switched to.
        /// Dereferences _currentContent without a check, relying on Start having set it.
        /// </summary>
        private bool IsContentActive(BasePortalDialogContent prefab)
        {
            return _currentContent.GetType() == prefab.GetType() ||
                (_nextContent != null && _nextContent.GetType() == prefab.GetType());
        }

        /// <summary>
        /// Clicking the button of the active or incoming page returns to the main page; any other
        /// page is opened. Example: with the rating page open, OnRatingClicked takes the first
        /// branch and requests the main page. The callbacks run only if TryChangePage accepted the
        /// request, so a click during a running transition changes nothing.
        /// </summary>
        private void ToggleContent(BasePortalDialogContent prefab)
        {
            if (IsContentActive(prefab))
            {
                if (TryChangePage(_mainContent))
                {
                    _currentContent.OnShowBegin(this);
                    prefab.OnHideBegin(this);
                }
            }
            else
            {
                if (TryChangePage(prefab))
                {
                    _currentContent.OnHideBegin(this);
                    prefab.OnShowBegin(this);
                }
            }
        }

        public void OnShopClicked()
        {
            ToggleContent(_shopContent);
        }

        public void ChangeShopButtonState(bool isPageOpened)
        {
            if (isPageOpened)
            {
                _shopButton.sprite = _closeButtonSprite;
                _shopButtonBlackout.gameObject.SetActive(false);
                _shopTextLabel.text = Localization.Get("LID.Portal.Shop.Button.Close");
            }
            else
            {
                _shopButton.sprite = _openButtonSprite;
                _shopButtonBlackout.gameObject.SetActive(true);
                _shopTextLabel.text = Localization.Get("LID.Portal.Shop.Button.Open");
            }
        }

        public void OnRatingClicked()
        {
            ToggleContent(_ratingContent);
        }

        /// <summary>
        /// On the main page this does nothing: IsContentActive is true and TryChangePage refuses
        /// the type already showing.
        /// </summary>
        public void OnHidePageClicked()
        {
            ToggleContent(_mainContent);
        }

        public void ChangeRatingButtonState(bool isPageOpened)
        {
            if (isPageOpened)
            {
                _ratingButton.sprite = _closeButtonSprite;
                _ratingButtonBlackout.gameObject.SetActive(false);
                _ratingTextLabel.text = Localization.Get("LID.Portal.Rating.Button.Close");
            }
            else
            {
                _ratingButton.sprite = _openButtonSprite;
                _ratingButtonBlackout.gameObject.SetActive(true);
                _ratingTextLabel.text = Localization.Get("LID.Portal.Rating.Button.Open");
            }
        }

        private bool TryChangePage(BasePortalDialogContent prefab)
        {
            // Refuses while a transition is pending or when the target type is already showing.
            // Example: two quick clicks on the shop button; the second sees _nextContent set, so
            // nothing happens.
            if (_nextContent != null || (_currentContent != null && _currentContent.GetType() == prefab.GetType()))
            {
                return false;
            }
            _nextContent = prefab;

            if (_currentContent != null)
            {
                // Rebind resets the animator's state before the close animation is played.
                _animator.Rebind();
                _animator.Play(ClosePageAnimationName);
            }
            else
            {
                // With no page to close, the swap happens at once.
                OnClosePageAnimationComplete();
            }
            return true;
        }

        private void OnClosePageAnimationComplete()
        {
            // Destroys whatever is under the page container and instantiates the pending prefab
            // there; _nextContent stays set, so further requests stay blocked until
            // OnOpenAnimationComplete clears it.
            if (_nextContent != null)
            {
                UIUtils.DestroyChildren(_contentPageTransform);
                _currentContent = Instantiate(_nextContent);
                _currentContent.RectTransform.SetParent(_contentPageTransform, false);
                _animator.Play(OpenPageAnimationName);
            }
        }

        private void OnOpenAnimationComplete()
        {
            if (_currentContent != null)
            {
                _currentContent.OnShowComplete();
            }
            // Clearing this ends the transition and lets TryChangePage accept requests again.
            _nextContent = null;
        }

        private void OnPortalResourcesChanged(int resourceValue)
        {
            _ourResourcesLabel.text = StringUtils.FormatInt(resourceValue);
        }

        private void OnStateChanged()
        {
            UpdateTopRatingWinners();
            if (_currentContent != null)
            {
                _currentContent.OnStateChanged();
            }
        }

        /// <summary>
        /// Skips both animations and runs the hide and show callbacks back to back on the old and
        /// new instances. Returns early when there is no page or the main page is showing or
        /// incoming.
        /// </summary>
        public void ShowMainPageImmediately()
        {
            if (_currentContent == null || IsContentActive(_mainContent))
                return;

            _currentContent.OnHideBegin(this);
            _currentContent.OnHideComplete();

            UIUtils.DestroyChildren(_contentPageTransform);
            _currentContent = Instantiate(_mainContent, _contentPageTransform, false);
            _currentContent.OnShowBegin(this);
            _currentContent.OnShowComplete();
        }

        public void OnDarkSoulsClicked()
        {
            var tooltip = Main.Instance.GuiManager
                .ShowTooltip<DarkSoulsTooltip>(this, _resourceDescriptionBackground.position);
            tooltip.Flip();
        }

        /// <summary>
        /// Returning false keeps the dialog open when the user clicks outside it.
        /// </summary>
        public override bool ShouldBeClosedByClickOutside()
        {
            return false;
        }
    }
}
