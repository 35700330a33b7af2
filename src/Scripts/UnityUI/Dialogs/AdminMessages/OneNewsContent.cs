/*
 * Renders one news message into a scrollable panel and keeps a scroll hint icon in step with it.
 * Show activates the object and destroys paragraph views left from the previous message. It then
 * stores the message and claim callback and fills the header, body, social-network buttons,
 * rewards and NPC picture in that order, ending by flagging a scroll-icon check. Update runs that
 * check on a later frame with forced layout rebuilds, while scroll events rerun it without
 * rebuilding. The click handlers act on the stored message, so Show must run before any of them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using Sh.News;
using Sh.Utils.Log;
using Sh.ResourceLoading.Icons;

namespace Scripts.UnityUI.Dialogs.AdminMessages
{
    public class OneNewsContent : MonoBehaviour
    {
        /// <summary>
        /// Marker that splits LocalizedText: the text before the first marker becomes the
        /// paragraphs header, and each piece after a marker becomes its own paragraph view.
        /// </summary>
        private static string paragrapg_tag = "{p}";

        [SerializeField]
        private Text _headerInPicture = null;
        [SerializeField]
        private Text _header = null;
        [SerializeField]
        private RectTransform _headerElement = null;
        [SerializeField]
        private Text _paragraphsHeader = null;
        [SerializeField]
        private Text _message = null;
        [SerializeField]
        private Image _picture = null;
        [SerializeField]
        private NewsItemRewards _rewards = null;
        [SerializeField]
        private RectTransform _socialButtons = null;
        [SerializeField]
        private RectTransform _fbButton = null;
        [SerializeField]
        private RectTransform _vkButton = null;
        [SerializeField]
        private RectTransform _paragraphsContainer = null;
        [SerializeField]
        private NewsParagraphView _paragraphPrefab = null;
        [SerializeField]
        private RawIconLoader _pictureLoader = null;
        [SerializeField]
        private LayoutElement _messageContainer = null;

        [SerializeField, Header("Scroll")]
        private RectTransform _scrollRect = null;
        [SerializeField]
        private RectTransform _scrollContentRect = null;
        [SerializeField]
        private ScrollRect _scrollContent = null;

        [SerializeField]
        private Image _npcImage = null;
        [SerializeField]
        private RawIconLoader _npcLoader = null;
        [SerializeField]
        private RectTransform _scrollIcon = null;

        /// <summary>
        /// Message currently shown; set by Show and read by every Init step, the click handlers and
        /// the scroll-icon check.
        /// </summary>
        private INewsMessage _state = null;
        private Action<INewsMessage> _claimRewardAction = null;
        /// <summary>
        /// Paragraph views built for the current message; stays null until a message containing the
        /// paragraph marker is shown, and Clear empties it before the next message.
        /// </summary>
        private List<NewsParagraphView> _paragraphs = null;
        /// <summary>
        /// Set at the end of Show so the next Update measures the filled content; cleared after
        /// each check.
        /// </summary>
        private bool _needCheckForScrollIcon = false;

        public void Show(INewsMessage state, Action<INewsMessage> claimRewardAction)
        {
            // Activated first so that, with active parents, the activeInHierarchy check in
            // InitHeader passes and the picture load starts.
            gameObject.SetActive(true);
            // Removes the previous message's paragraph views before the new message builds its
            // own.
            Clear();
            _state = state;
            _claimRewardAction = claimRewardAction;
            InitHeader();
            InitMessage();
            InitSocButtons();
            InitRewards();
            InitNpcImage();
            _needCheckForScrollIcon = true;
        }

        private void Clear()
        {
            if (_paragraphs != null)
            {
                foreach (var paragraph in _paragraphs)
                {
                    // Detached before Destroy, which only takes effect at the end of the frame, so
                    // the old views leave the container at once.
                    paragraph.transform.SetParent(null);
                    Destroy(paragraph.gameObject);
                }
                _paragraphs.Clear();
            }
        }

        private void InitSocButtons()
        {
            _socialButtons.gameObject.SetActive(
                _state.HasFacebookLink() || _state.HasVkLink());
            _fbButton.gameObject.SetActive(_state.HasFacebookLink());
            _vkButton.gameObject.SetActive(_state.HasVkLink());
        }

        private void InitMessage()
        {
            var fullText = _state.LocalizedText;
            var hasParagraphs = fullText.Contains(paragrapg_tag);
            _message.gameObject.SetActive(!hasParagraphs);
            _paragraphsContainer.gameObject.SetActive(hasParagraphs);
            if (hasParagraphs)
            {
                // Example: "Intro{p}First{p}Second" splits into three parts; "Intro" becomes the
                // paragraphs header and two paragraph views are created.
                var paragraphs = fullText.Split( new string[]{ paragrapg_tag }, StringSplitOptions.None);
                _paragraphsHeader.text = paragraphs[0];
                _paragraphs = new List<NewsParagraphView>();
                // Starts at 1 because index 0 is the header. StringSplitOptions.None keeps empty
                // pieces, so a trailing marker still yields an empty paragraph view.
                for (int i = 1; i < paragraphs.Length; i++)
                {
                    var paragraph = Instantiate(_paragraphPrefab);
                    paragraph.SetText(paragraphs[i]);
                    // Passing false keeps the prefab's local position, scale and rotation rather
                    // than its world transform.
                    paragraph.transform.SetParent(_paragraphsContainer, false);
                    _paragraphs.Add(paragraph);
                }
            }
            else
            {
                _message.text = _state.LocalizedText;
            }

            // A value of 1 puts each newly shown message back at the top.
            _scrollContent.verticalNormalizedPosition = 1;
        }

        private void InitRewards()
        {
            if (_state.Rewards.Count == 0)
            {
                _rewards.gameObject.SetActive(false);
                return;
            }
            _rewards.gameObject.SetActive(true);
            _rewards.Init(_state.Rewards, 6);
            _rewards.SetRewardsClaimedState(_state.RewardWasClaimed);
            // Three or fewer reward entries give the message area a height of 590, more give 530;
            // e.g. 4 rewards gives 530.
            _messageContainer.preferredHeight = _rewards.GetRewardsCount() <= 3 ? 590 : 530;
        }

        private void InitHeader()
        {
            // A non-empty Image shows the header over the picture; the picture itself is only
            // activated by the loader's callback.
            if (!string.IsNullOrEmpty(_state.Image))
            {
                _headerInPicture.text = _state.LocalizedHeader;
                _headerElement.gameObject.SetActive(false);
                _headerInPicture.gameObject.SetActive(true);
                if (gameObject.activeInHierarchy)
                {
                    _pictureLoader.Load(_picture, ()=>_picture.gameObject.SetActive(true),
                        _state.Image);
                }
            }
            else
            {
                _picture.gameObject.SetActive(false);
                _headerElement.gameObject.SetActive(true);
                _header.text = _state.LocalizedHeader;
            }
        }

        private void InitNpcImage()
        {
            // Hidden first so the previous message's NPC stays hidden; the loader callback shows
            // it again once loaded.
            _npcImage.gameObject.SetActive(false);
            if (!string.IsNullOrEmpty(_state.NpcImage))
            {
                _npcLoader.Load(_npcImage, ()=>_npcImage.gameObject.SetActive(true),
                    _state.NpcImage);
            }
        }

        public void ClaimRewardButtonClicked()
        {
            // Does nothing without a callback; after a claim the whole rewards block is hidden.
            if (_claimRewardAction != null)
            {
                _claimRewardAction(_state);
                _rewards.gameObject.SetActive(false);
            }
        }

        public void OnFbButtonClicked()
        {
            _state.OpenFacebook();
        }

        public void OnVkButtonClicked()
        {
            _state.OpenVk();
        }

        /// <summary>
        /// Returns true when the content is taller than the viewport, not counting the social
        /// buttons' height, and the view is not near the bottom. With withRebuild, layouts are
        /// rebuilt from inner to outer elements so that sizeDelta reflects the current text.
        /// Example: viewport 600, content 900, buttons 100 gives 600 &lt; 800, so the icon shows.
        /// </summary>
        private bool NeedShowScrollIcon(bool withRebuild)
        {
            if (withRebuild)
            {
                LayoutRebuilder.ForceRebuildLayoutImmediate(_message.rectTransform);
                LayoutRebuilder.ForceRebuildLayoutImmediate(_paragraphsContainer);
                LayoutRebuilder.ForceRebuildLayoutImmediate(_socialButtons);
                LayoutRebuilder.ForceRebuildLayoutImmediate(_scrollContentRect);
                LayoutRebuilder.ForceRebuildLayoutImmediate(_scrollRect);
            }
            if (_scrollContent.verticalNormalizedPosition < 0.01f)
            {
                return false;
            }
            // The buttons' height counts only while they are active in hierarchy, and it is
            // truncated to an int.
            var socialButtonsSize = _socialButtons.gameObject.activeInHierarchy ? (int)_socialButtons.rect.size.y : 0;
            const int offset = 0;
            return _scrollRect.sizeDelta.y < _scrollContentRect.sizeDelta.y - socialButtonsSize - offset;
        }

        public INewsMessage GetCurrentState()
        {
            return _state;
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Checks without rebuilding layouts, so scrolling to the bottom hides the icon.
        /// </summary>
        public void OnOneNewsScrollMoved(Vector2 value)
        {
            CheckForScrollIcon(false);
        }

        /// <summary>
        /// Чтобы данный блок срабатывал после ресайза
        /// </summary>
        protected void Update()
        {
            if (_needCheckForScrollIcon)
            {
                CheckForScrollIcon();
            }
        }

        /// <summary>
        /// The icon sits at y -232 while unclaimed rewards exist, otherwise at -408; its x is kept.
        /// Clearing the flag makes the Update check run once per Show.
        /// </summary>
        private void CheckForScrollIcon(bool withRebuild = true)
        {
            if (NeedShowScrollIcon(withRebuild))
            {
                _scrollIcon.gameObject.SetActive(true);
                if (_state.Rewards.Count > 0 && !_state.RewardWasClaimed)
                {
                    _scrollIcon.anchoredPosition = new Vector2(
                        _scrollIcon.anchoredPosition.x,
                        -232f);
                }
                else
                {
                    _scrollIcon.anchoredPosition = new Vector2(
                        _scrollIcon.anchoredPosition.x,
                        -408f);
                }
            }
            else
            {
                _scrollIcon.gameObject.SetActive(false);
            }
            _needCheckForScrollIcon = false;
        }
    }
}
