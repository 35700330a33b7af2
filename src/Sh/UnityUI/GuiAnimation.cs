/*
 * Plays a named show or hide clip on the object's Animation and exposes a flag that is raised
 * while a clip is playing. If a clip is already running, the new one is cross-faded in at once.
 * The callback fires after a coroutine waits out the clip's length. It fires at once instead if
 * the clip cannot play or the object is inactive, because a coroutine cannot start on an inactive
 * object.
 */
using System;
using System.Collections;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    [RequireComponent(typeof(Animation))]
    public class GuiAnimation : MonoBehaviour
    {
        private bool animInProgress;
        [SerializeField] private string showAnimId = "Open_Common";
        [SerializeField] private string hideAnimId = "Close_Common";

        public void AnimateShow(Action onAnimDone = null)
        {
            Play(showAnimId, onAnimDone);
        }

        public void AnimateHide(Action onAnimDone = null)
        {
            Play(hideAnimId, onAnimDone);
        }

        private void Play(string animId, Action onAnimDone = null)
        {
            // Cleared by WaitForAnimDone, or at once if the clip fails to play.
            animInProgress = true;
            var state = PlayAnimation(animId);
            if (state != null)
            {
                if (!gameObject.activeInHierarchy)
                {
                    Logger.Error("GuiAnimation.Play object " + gameObject.name + " is hidden");
                    // The callback is also called at once when the clip fails to start.
                    onAnimDone?.Invoke();
                    return;
                }

                StartCoroutine(WaitForAnimDone(state.length, onAnimDone));
            }
            else
            {
                animInProgress = false;
                onAnimDone?.Invoke();
            }
        }

        private AnimationState PlayAnimation(string animId)
        {
            var animation = GetComponent<Animation>();
            if (animation == null)
            {
                throw new Exception("GuiAnimation Component on object : " + name + " without Animation component");
            }
            if (animation.isPlaying)
            {
                // A 0.1 second cross-fade with PlayNow starts the new clip at once while blending
                // out the running one. The returned state is the queued copy of the clip.
                return animation.CrossFadeQueued(animId, 0.1f, QueueMode.PlayNow);
            }
            // Play returns false when the clip cannot be played. That gives null here, which sends
            // Play down its branch that calls the callback at once.
            return animation.Play(animId) ? animation[animId] : null;
        }
        
        private IEnumerator WaitForAnimDone(float timer, Action onAnimDone)
        {
            yield return new WaitForSeconds(timer);
            animInProgress = false;
            onAnimDone?.Invoke();
        }

        public bool AnimInProgress()
        {
            return animInProgress;
        }
    }
}
