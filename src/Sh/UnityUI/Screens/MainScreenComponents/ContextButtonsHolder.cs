/*
 * Slides a panel of context buttons from a hidden Y position to an open Y position over a short
 * animation, and keeps every child Button non-interactive until the slide has finished. Show
 * always resets to the hidden state through Hide first, then runs the slide coroutine on
 * Main.Instance rather than on this component. Because of that, the stored coroutine handle has to
 * be stopped through Main.Instance, both on Hide and on OnDestroy. Custom buttons are reparented
 * under _root and tracked in a list so that ClearCustomContextButtons can destroy them later.
 */
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;

namespace Sh.UnityUI.Screens.MainScreenComponents
{
    public class ContextButtonsHolder : MonoBehaviour
    {
        [SerializeField] private float _minY = -220f;
        [SerializeField] private float _maxY = 100f;
        [SerializeField] private float _animationTime = 0.2f;
        [SerializeField] private RectTransform _root;

        private readonly List<MainScreenContextButton> _customContextButtons = new List<MainScreenContextButton>();
        
        private bool _fullyOpened;
        
        private IEnumerator _openCoroutine;

        #region Unity events

        protected void OnDestroy()
        {
            StopShowCoroutine();
        }

        #endregion
        private void StopShowCoroutine()
        {
            if(_openCoroutine == null)
                return;
                
            // The coroutine was started on Main.Instance, so it must be stopped there. Otherwise
            // it would keep moving _root after this object is gone.
            Main.Instance.StopCoroutine(_openCoroutine);
            _openCoroutine = null;
        }
        
        public void AddCustomContextButton([NotNull] MainScreenContextButton contextButton)
        {
            if(contextButton == null)
                return;
            
            _customContextButtons.Add(contextButton);
            contextButton.transform.SetParent(_root);
            contextButton.transform.localScale = Vector3.one;
            // Brings the new button's Button components into line with the current open or closed
            // state.
            RefreshButtons();
        }
		
        public void Show()
        {
            Hide();
            
            _openCoroutine = OpenCoroutine();
            Main.Instance.StartCoroutine(_openCoroutine);
        }

        private IEnumerator OpenCoroutine()
        {
            var startTime = GameTime.MillisecondsFromStart;
            // With _animationTime 0.2, fullTime is 200 ms. At 50 ms, percent is 0.25 and y = -220
            // + 0.25 * 320 = -140. If _animationTime is 0, the loop is skipped and the panel jumps
            // straight to _maxY.
            var fullTime = (long)(_animationTime * 1000);

            while (GameTime.MillisecondsFromStart < startTime + fullTime)
            {
                var percent = (GameTime.MillisecondsFromStart - startTime) / (float) fullTime;
                var y = Mathf.Lerp(_minY, _maxY, percent);

                _root.anchoredPosition = new Vector2(_root.anchoredPosition.x, y);
                
                yield return new WaitForEndOfFrame();
            }
            
            // The loop exits before percent reaches 1, so the final position is set exactly here.
            _root.anchoredPosition = new Vector2(_root.anchoredPosition.x, _maxY);
            _fullyOpened = true;
            RefreshButtons();
            _openCoroutine = null;
        }

        public void Hide()
        {
            StopShowCoroutine();
            _root.anchoredPosition = new Vector2(_root.anchoredPosition.x, _minY);
            _fullyOpened = false;
            RefreshButtons();
        }

        private void RefreshButtons()
        {
            // By default GetComponentsInChildren skips inactive objects, so buttons that are
            // inactive at this moment keep their old interactable value.
            var buttons = GetComponentsInChildren<UnityEngine.UI.Button>();
            foreach (var button in buttons)
            {
                button.interactable = _fullyOpened;
            }
        }

        public void ClearCustomContextButtons()
        {
            foreach (var customContextButton in _customContextButtons)
            {
                if(customContextButton == null)
                    continue;

                // Null entries are buttons that were already destroyed elsewhere. Unity's null
                // check skips them.
                Destroy(customContextButton.gameObject);
            }
            
            _customContextButtons.Clear();
        }
    }
}
