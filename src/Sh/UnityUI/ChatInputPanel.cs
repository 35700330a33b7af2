/*
 * Runs the chat input bar. It keeps the submit button and the remaining-character label in step
 * with the native edit box and returns the text cut to the character limit. It also places the bar
 * against the on-screen keyboard area. Horizontal padding and placement both add the screen's
 * horizontal safe-area inset.
 */
using System;
using System.Collections.Generic;
using static Sh.DeviceUtils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ChatInputPanel : MonoBehaviour
    {
        [SerializeField] private CanvasGroup _canvasGroup;
        [SerializeField] private RectTransform _rectTransform;
        [SerializeField] private NativeEditBox _editBox;
        [SerializeField] private Button _submitMessageButton;
        [SerializeField] private Text _symbolsCountLeftLabel;
        [SerializeField] private List<Graphic> _raycastTargets;
        [SerializeField] private HorizontalLayoutGroup _inputFieldLayout;

        private const int LeftInputFieldPadding = 11;
        private const int RightInputFieldPadding = 17;
        
        public RectTransform RectTransform
        {
            get { return _rectTransform; }
        }

        protected void Awake()
        {
            // Both sides get the safe-area inset on top of their fixed padding, so an inset of 44
            // gives 55 on the left and 61 on the right.
            _inputFieldLayout.padding.left = LeftInputFieldPadding + SafeArea.GetHorizontalScreenSafeField();
            _inputFieldLayout.padding.right = RightInputFieldPadding + SafeArea.GetHorizontalScreenSafeField();
        }
        
        public void SetVisibility(bool visibility, bool setFocus)
        {
            _canvasGroup.alpha = visibility ? 1f : 0f;

            foreach (var target in _raycastTargets)
            {
                target.raycastTarget = visibility;
            }

            _editBox.SetVisible(visibility);
            if (setFocus)
            {
                _editBox.SetFocus(visibility);
            }

            _submitMessageButton.gameObject.SetActive(visibility);
        }

        /// <summary>
        /// The argument is not used; the length is read from the edit box, and submit is enabled
        /// only for non-empty text.
        /// </summary>
        public void TextChanged(string text)
        {
            UpdateCharacterLimitText();
            _submitMessageButton.interactable = _editBox.Text.Length > 0;
        }

        private void UpdateCharacterLimitText()
        {
            var currentCount = _editBox.Text.Length;
            // A limit of 200 with 15 characters typed shows 185.
            int symbolsLeft = _editBox.InputField.characterLimit - currentCount;
            _symbolsCountLeftLabel.text = symbolsLeft.FormatInt();
        }

        public string GetText()
        {
            if (_editBox.Text.Length > _editBox.InputField.characterLimit)
            {
                // Text longer than the limit is cut, so 120 characters with a limit of 100 returns
                // the first 100.
                return _editBox.Text.Substring(0, _editBox.InputField.characterLimit);
            }
            
            return _editBox.Text;
        }

        public void SetCharacterLimit(int limit)
        {
            _editBox.SetCharactersLimit(limit);
            UpdateCharacterLimitText();
        }

        public void SetText(string text)
        {
            _editBox.Text = text;
        }

        public void UpdateNativeRect(Rect keyboardArea)
        {
            // A zero width is treated as the full screen width.
            if (Math.Abs(keyboardArea.width) < 1e-05f)
                keyboardArea.width = Screen.width;

            float safeAreaPadding = SafeArea.GetHorizontalScreenSafeField() * RectTransform.lossyScale.x;

            keyboardArea.x -= safeAreaPadding;
            keyboardArea.width += safeAreaPadding;

            // The keyboard area is widened to the left by the safe-area inset in world units, then
            // turned into offsets in local units. With screen width 1080, width 0, x 0 and an
            // inset of 30 at scale 1, x becomes -30 and width 1110, giving offsetMin.x -30 and
            // offsetMax.x 30.
            RectTransform.offsetMin = new Vector2(keyboardArea.x / RectTransform.lossyScale.x, RectTransform.offsetMin.y);
            RectTransform.offsetMax =
                new Vector2((keyboardArea.width - Screen.width) / RectTransform.lossyScale.x, RectTransform.offsetMax.y);
            RectTransform.position = new Vector2(RectTransform.position.x, keyboardArea.height);

            _editBox.UpdateNativeRect();
        }
    }
}
