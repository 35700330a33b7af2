using System;
using System.Collections;
using Sh.Utils.Log;
using Spine.Unity;
using Sh.Utils;
using UnityEngine;

namespace Sh.Animations {
    /**
     * The framerate of such animations are even more irrelevant when one is zoomed out to see most of the board.
     * This class interpolates between the framerate we want when zoomed in (and for mviews) and the target framerate
     * when zoomed out.
     * */
    [DisallowMultipleComponent]
    public class SkeletonAnimationFramerateController : MonoBehaviour {

        SkeletonAnimation _animation; 
        float _lastZoomFactor = -1f;

        protected void Start() {
            _animation = GetComponent<SkeletonAnimation>();
            StartCoroutine(RefreshCoroutine());
        }

        IEnumerator RefreshCoroutine() {
            RefreshFramerate();

            // A random delay of up to one second spreads the once-per-second refreshes of many
            // animations across frames.
            yield return new WaitForSeconds(UnityEngine.Random.Range(0f, 1f));
        
            while (true) {
                yield return new WaitForSecondsRealtime(1f);
                RefreshFramerate();
            }
        }

        /// <summary>
        /// Clears the custom rate so the animation is not left throttled once this component is
        /// gone.
        /// </summary>
        void OnDestroy() {
            if (_animation != null) {
                _animation.SetCustomFrameRate(null);
            }
        }

        void RefreshFramerate() {
            if (_animation == null) {
                Sh.Utils.Log.Logger.Warning("SkeletonAnimationFramerateController.RefreshFramerate no animation");
                Destroy(this);
                return;
            }

            if (!Game.LocationExists()) {
                Sh.Utils.Log.Logger.Warning("SkeletonAnimationFramerateController.RefreshFramerate no game");
                Destroy(this);
                return;
            }

            float zoomIn = Mathf.Max(0f, Mathf.Min(1f, Game.Instance.CameraNavigator.CurrentZoomInFactor()));

            // The factor is clamped to 0..1, so the initial -1 always forces the first refresh to
            // apply.
            if (Math.Abs(_lastZoomFactor - zoomIn) < Single.Epsilon) {
                return;
            }

            _lastZoomFactor = zoomIn;

            float zoomedOutFramerate = (DeviceUtils.GraphicsQuality == GraphicsQuality.Low) ? 15 : 30;

            float? targetFramerate = null;

            // At zoom-in factor 0.3 and above, targetFramerate stays null, which clears the custom
            // rate on the animation.
            if (zoomIn < 0.3f) {
                // The "in between" factor, between zoomedOutFramerate (0) and target framerate (1)
                float lerp = zoomIn / 0.3f;

                // Interpolates frame durations, not rates, so the result is a harmonic blend. With
                // a zoomed-out rate of 30 and a target rate of 60, lerp 0.5 gives 1 / ((1/30 +
                // 1/60) / 2) = 40 fps.
                targetFramerate = 1 / Mathf.Lerp(1 / (float) zoomedOutFramerate, 1 / (float) Application.targetFrameRate, lerp);
            }

            _animation.SetCustomFrameRate(targetFramerate);
        }

    }
}
