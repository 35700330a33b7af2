/*
 * Animates a clone of a chapter image moving onto a target image on the chapter-complete page.
 * Begin replaces any existing component on the page, clones the source under the page's parent and
 * stores the target. OnEnable then starts the coroutine. The coroutine hides the target, lerps the
 * clone's position and size toward it over one second, then re-enables the target and destroys the
 * component. OnDisable stops an unfinished run, restores the target and removes the clone.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    public class QuestCompleteChapterAnimation : MonoBehaviour {
        
        private RectTransform _from;
        private Image _to;
        private System.Collections.IEnumerator _animation;

        public static QuestCompleteChapterAnimation Begin(QuestDialog.ChapterCompletePage page, Image from, Image to) {
            var animation = page.Page.GetComponent<QuestCompleteChapterAnimation>();
            if (animation != null) {
                // Destroy is deferred to the end of the frame, so the old component still exists
                // while the new one is added.
                Destroy(animation);
            }
                
            animation = page.Page.AddComponent<QuestCompleteChapterAnimation>();
            animation._from = Instantiate(from, page.Page.transform.parent, true).rectTransform;
            animation._to = to;

            return animation;
        }

        /// <summary>
        /// Returns true once the coroutine has finished or been stopped, and also before OnEnable
        /// has started it.
        /// </summary>
        public bool IsComplete() {
            return _animation == null;
        }

        public void OnEnable() {
            if (_animation == null) {
                _animation = AnimationRoutined();
                StartCoroutine(_animation);
            }
        }

        public void OnDisable() {
            if (_animation != null) {
                StopCoroutine(_animation);
                _animation = null;

                if (_to != null) {
                    _to.enabled = true;
                }
            }

            if (_from != null) {
                Destroy(_from.gameObject);
                _from = null;
            }
            
            // Because destroying a component triggers its OnDisable, finishing the coroutine also
            // reaches this cleanup and removes the clone.
            Destroy(this);
        }

        private System.Collections.IEnumerator AnimationRoutined() {
            // AddComponent runs OnEnable on an active object before Begin assigns _from and _to,
            // so waiting one frame lets those fields be set.
            yield return null;
            
            if (_from == null || _to == null) {
                yield break;
            }

            Vector3 firstImagePosition = _from.position;
            Vector3 secondImagePosition = _to.rectTransform.position;

            Vector2 firstImageSizeDelta = _from.sizeDelta;
            Vector2 secondImageSizeDelta = _to.rectTransform.sizeDelta;

            _to.enabled = false;
            
            float currentDuration = 1f;
            while (currentDuration >= 0) {

                // progress01 rises from 0 to 1 as currentDuration falls from 1. For example,
                // currentDuration 0.75 gives 0.25 of the way.
                float progress01 = 1f - currentDuration / 1f;
                _from.position = Vector3.Lerp(firstImagePosition, secondImagePosition, progress01);
                _from.sizeDelta = Vector2.Lerp(firstImageSizeDelta, secondImageSizeDelta, progress01);

                currentDuration -= Time.deltaTime;
                yield return null;
            }

            if (_to != null) {
                _to.enabled = true;
            }

            _animation = null;
            
            Destroy(this);
        }
    }
}
