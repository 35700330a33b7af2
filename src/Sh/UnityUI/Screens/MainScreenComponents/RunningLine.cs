/*
 * Scrolls a text to the left across a container in fixed steps at a fixed interval. The text
 * starts one container width to the right of the container, and the object deactivates itself once
 * the text has passed the left side. Init sets the text and its starting position. Update computes
 * the step size lazily from the text length, then moves the text once per tick. OnDisable pauses
 * the scrolling, and OnEnable resets the tick clock so the text does not jump after being
 * re-enabled.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens.MainScreenComponents
{
    public class RunningLine : MonoBehaviour
    {
        #region Inspector

        [SerializeField] private Text _text;
        [SerializeField] private int _tickInterval;  // ms
        [SerializeField] private RectTransform _container;

        #endregion
        
        #region Logic
        
        /// <summary>
        /// The size is the rect scaled by lossyScale. The origin is position minus
        /// anchoredPosition, with y flipped against Screen.height. Callers only read the size and
        /// the width.
        /// </summary>
        private static Rect RectTransformToScreenSpace(RectTransform transform)
        {
            var size = Vector2.Scale(transform.rect.size, transform.lossyScale);
            var x = transform.position.x - transform.anchoredPosition.x;
            var y = Screen.height - transform.position.y - transform.anchoredPosition.y;
            return new Rect(x, y, size.x, size.y);
        }

        private bool _moving;
        private float _lastTickTime;
        private float _tickMove;
        private int _ticksCount;
        private bool _paused;
        
        #endregion

        #region Public interface

        public void Init(string text)
        {
            _moving = true;
            _paused = false;
            var transformRect = RectTransformToScreenSpace(_container);
            _text.transform.position = _container.position + new Vector3(transformRect.size.x, 0);
            _text.text = text;
            _lastTickTime = Time.time;
        }
        
        #endregion

        #region Unity events

        private void Update()
        {
            if(!_moving || _paused)
                return;

            // _tickMove stays zero, and the text never moves, while the text is empty. Once set,
            // it is kept across later Init calls.
            if (Math.Abs(_tickMove) < 0.0001f)
            {
                InitTickMove();
                return;
            }

            var time = Time.time;
            // _tickInterval is in milliseconds. Example: 50 allows at most one step every 0.05 s,
            // and never more than one step per frame.
            if (_lastTickTime + _tickInterval / 1000f <= time)
            {
                _text.transform.position -= new Vector3(_tickMove, 0);
                _lastTickTime = time;
                
                var containerRect = RectTransformToScreenSpace(_container);
                // Scrolling ends once the text's x plus the container's width falls left of the
                // container's x.
                if (_text.transform.position.x + containerRect.width < _container.transform.position.x)
                {
                    _moving = false;
                    gameObject.SetActive(false);
                }
            }
        }

        private void InitTickMove()
        {
            var textLength = _text.text.Length;
            if(textLength == 0)
                return;

            textLength = Math.Max(100, textLength);    // минимум 100 символов, если меньше - делим как будто их 100
            // Example: with Screen.width 1080, a 40-character text uses 100 and moves 1.08 px per
            // tick. A 200-character text moves 0.54 px.
            _tickMove = 0.1f * Screen.width / textLength;
        }

        private void OnEnable()
        {
            _paused = false;
            _lastTickTime = Time.time;
        }

        private void OnDisable()
        {
            _paused = true;
        }
        #endregion

        
    }
}
