// ReSharper disable InconsistentNaming

namespace Tutorial
{
    using Sh.Settings;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Reveals localized NPC dialog text in a typewriter style and shows an optional action button
    /// once the whole text is visible.
    /// </summary>
    public class TutorialBubble : MonoBehaviour
    {
        [System.Serializable]
        public struct ButtonInfo
        {
            public Button Button;
            public Text Text;
        }

        [SerializeField]
        private Text _text;
        [SerializeField]
        private ButtonInfo _actionButton;
        [SerializeField]
        private TutorialNpcNameView _npcNameView;
        [SerializeField]
        private Animator _skipArrowAnimator;
        [SerializeField]
        private Animator _actionButtonAnimator;

        /// <summary>
        /// Reveal speed: for example, 0.05 s after the last reveal gives floor(60 × 0.05) = 3 more
        /// symbols.
        /// </summary>
        private const float SymbolsInSec = 60f;

        private string _curText;
        private string _targetText;
        /// <summary>
        /// Reset by every SetCurText call, so each Update measures only the time since the last
        /// reveal and the fractional remainder is dropped.
        /// </summary>
        private float _setTextTime;
        private int _curSymbolsCount;
        private bool _showButton;
        private bool _animateButton;

        /// <summary>
        /// SetDialog must be called before Update runs, since Update reads _targetText.
        /// </summary>
        public void SetDialog(string nameLidId, string textLidId, bool skip)
        {
            _curSymbolsCount = 0;
            _targetText = Sh.Localization.Get(textLidId);
            _npcNameView.SetNpcName(Sh.Localization.Get(nameLidId));

            _skipArrowAnimator.gameObject.SetActive(skip);

            HideButton();
            SetCurText();
        }

        public void SetTextAlign(TutorialShowNPC.Types.Anchor npcAnchor)
        {
            _text.alignment = TutorialShowNPC.Types.Anchor.LEFT == npcAnchor ? TextAnchor.MiddleLeft : TextAnchor.MiddleRight;
        }

        public void Update()
        {
            if (!DisplayIsComplete())
            {
                float durationSinceSet = Time.time - _setTextTime;
                int possibleSymbolsCountSinceSet = Mathf.FloorToInt(SymbolsInSec * durationSinceSet);
                if (possibleSymbolsCountSinceSet > 0)
                {
                    _curSymbolsCount += possibleSymbolsCountSinceSet;
                    if (_curSymbolsCount >= _targetText.Length)
                    {
                        CompleteDisplay();
                    }
                    else
                    {
                        SetCurText();
                    }
                }
            }
        }

        public void HideButton()
        {
            _showButton = false;
            if (_actionButton.Button != null)
            {
                _actionButton.Button.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Only marks the button as pending and sets its label; the button becomes active in
        /// CompleteDisplay.
        /// </summary>
        public void ShowButton(string textId, bool animate)
        {
            if (_actionButton.Button == null)
            {
                return;
            }

            _showButton = true;
            _animateButton = animate;
            _actionButton.Text.text = Sh.Localization.Get(textId);
            _actionButton.Button.enabled = true;
        }

        public bool DisplayIsComplete()
        {
            // Empty or null text counts as fully shown.
            return string.IsNullOrEmpty(_targetText) || _curSymbolsCount == _targetText.Length;
        }

        public void CompleteDisplay()
        {
            if (string.IsNullOrEmpty(_targetText) || _curSymbolsCount == _targetText.Length)
            {
                return;
            }

            _curSymbolsCount = _targetText.Length;

            // The button appears only when the reveal completes, played with its animation or
            // reset to its resting pose.
            if (_showButton)
            {
                _actionButton.Button.gameObject.SetActive(true);

                if (_actionButtonAnimator != null)
                {
                    if (_animateButton)
                    {
                        _actionButtonAnimator.Play("TutorialActionButton");
                    }
                    else
                    {
                        _actionButtonAnimator.Rebind();
                        _actionButtonAnimator.StopPlayback();
                    }
                }
            }

            SetCurText();
        }

        private void SetCurText()
        {
            // The unrevealed tail is wrapped in a fully transparent color tag, so it still takes
            // up its place in the layout while staying invisible.
            _curText = _targetText.Insert(_curSymbolsCount, "<color=#00000000>");
            _curText = _curText.Insert(_curText.Length, "</color>");

            _text.text = _curText;

            _setTextTime = Time.time;
        }
    }
}
