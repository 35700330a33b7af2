using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.Tutorial
{
    /// <summary>
    /// Step that scrolls the ScrollRect holding a named UI element so the element comes into view;
    /// it fails if the element, its RectTransform or a parent ScrollRect is missing.
    /// </summary>
    public class TutorialActionScrollToUiElement : BaseTutorialAction
    {
        private readonly string _gameObjectName;
        private bool _isComplete;
        private bool _isFailed;

        public TutorialActionScrollToUiElement(TutorialAction action)
        {
            _gameObjectName = action.GetExtension<TutorialScrollToUiElement>(TutorialScrollToUiElement.Ext).GameObjectName;
        }

        protected override void OnStart()
        {
            var go = GameObject.Find(_gameObjectName);
            if (go == null)
            {
                _isFailed = true;
                return;
            }
            var rectTransform = go.transform as RectTransform;
            if (rectTransform == null)
            {
                _isFailed = true;
                return;
            }

            var scrollView = rectTransform.gameObject.GetComponentInParent<ScrollRect>();
            if (scrollView == null)
            {
                _isFailed = true;
                return;
            }

            // The Canvas Layout system runs the layout code once immediately when objects are changed
            // and then "on demand" once per frame while the Canvas sort order is being calculated.
            // This means that we can't determine the actual position of the dynamically sized box
            // at the time that scrollbars are set. To fix this, we need to force the Canvas to be
            // updated early, before Unity's UI scrollbars are finalized.
            scrollView.GetComponent<RectTransform>().ForceRebuild();

            // When the content fits in the viewport, no scrolling is done.
            if (scrollView.viewport.rect.height >= scrollView.content.rect.height)
            {
                _isComplete = true; // nothing to scroll
                return;
            }

            // Subtracting half the target's height moves the scroll stop by that amount; for
            // example, an item 100 tall shifts it by 50.
            var heightOffset = new Vector2(0, rectTransform.rect.height * 0.5f);
            var targetPosition =
                (Vector2)scrollView.transform.InverseTransformPoint(scrollView.content.position) -
                (Vector2)scrollView.transform.InverseTransformPoint(rectTransform.position)
                // place object in the center of ScrollView (optional)
                - heightOffset;
            // The vertical range runs from 0 to the overflow; for example, content 1000 tall in a
            // viewport 400 tall gives 0 to 600.
            var min = 0;
            var max = scrollView.content.rect.height - scrollView.viewport.rect.height;
            // The horizontal position is kept, so only vertical scrolling changes.
            targetPosition.x = scrollView.content.anchoredPosition.x;
            targetPosition.y = Mathf.Clamp(targetPosition.y, min, max);
            scrollView.content.anchoredPosition = targetPosition;
            _isComplete = true;
        }

        protected override void OnStop()
        {
        }

        public override bool IsComplete()
        {
            return _isComplete;
        }

        public override bool IsFailed()
        {
            return _isFailed;
        }
    }
}
