/*
 * Floating text on a unit whose look comes from a theme chosen by id and whose lifetime is one
 * animator clip. Init applies the theme's font size, colours, animation and background visibility.
 * Update polls the animator's base layer and fires OnDone once when the clip's normalized time
 * reaches 1. Because Init clears the done flag, the same object can be reused for another text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.Battle.View
{
    public class TextOnUnit : MonoBehaviour
    {
        [SerializeField]
        private Text _label;
        [SerializeField]
        private Outline _outline;
        [SerializeField]
        private Image _textBackImage;
        [SerializeField]
        private Animator _animator;
        [SerializeField]
        private List<ColorTheme> _themes;
        /// <summary>
        /// Makes OnDone fire only once per Init.
        /// </summary>
        private bool _done;
        private const string DefaultTheme = "default";
        
        public Action<TextOnUnit> OnDone;

        void OnDestroy()
        {
            OnDone = null;
        }

        public void Init(string text, string themeId)
        {
            _done = false;
            var theme = GetTheme(themeId);
            _label.text = text;
            _label.fontSize = theme._fontSize;
            _label.color = theme._textColor;
            if (_outline != null)
            {
                _outline.effectColor = theme._outlineColor;
            }
            // The default theme's animation name is an empty string.
            _animator.Play(theme._anim);
            _textBackImage.gameObject.SetActive(theme._showBack);
        }

        public Color GetColor()
        {
            return _label.color;
        }

        public void SetColor(Color color)
        {
            _label.color = color;
        }

        public void Update()
        {
            if (!_done)
            {
                var state = _animator.GetCurrentAnimatorStateInfo(0);
                // normalizedTime counts clip loops, so 1 means the first playthrough has ended; a
                // looping clip keeps rising past 1, but _done prevents a repeat call.
                if (state.normalizedTime >= 1)
                {
                    _done = true;
                    if (OnDone != null)
                    {
                        OnDone(this);
                    }
                }
            }
        }

        /// <summary>
        /// The first theme with a matching id wins. An unknown id yields a new default theme (font
        /// 80, white text, black outline, no background, empty animation) rather than a list entry
        /// with the default id.
        /// </summary>
        private ColorTheme GetTheme(string id)
        {
            foreach (var theme in _themes)
            {
                if (theme._id == id)
                {
                    return theme;
                }
            }
            return new ColorTheme();
        }

        public void SetSpeed(float value)
        {
            // Does nothing when no animator is assigned.
            if (_animator != null)
            {
                _animator.speed = value;
            }
        }

        /// <summary>
        /// Serializable so that the list of themes can be set per instance in the Unity inspector.
        /// </summary>
        [Serializable]
        public class ColorTheme
        {
            public bool _showBack;
            public string _id = DefaultTheme;
            public int _fontSize = 80;
            public Color _textColor = Color.white;
            public Color _outlineColor = Color.black;
            public string _anim = string.Empty;
        }
    }
}
