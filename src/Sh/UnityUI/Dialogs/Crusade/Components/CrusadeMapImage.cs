/*
 * Loads the crusade map background pieces asynchronously and fades each one in as it arrives.
 * Awake requests every image, and the load callback activates it. When the component is active in
 * the hierarchy, the callback also runs a half-second fade from alpha 0 to 1. OnDisable cancels
 * running fades and snaps the pieces that are already shown to full opacity.
 */
namespace Sh.UnityUI.Dialogs.Crusade.Components
{
    using Sh.ResourceLoading.Icons;
    using System;
    using System.Collections;
    using UnityEngine;
    using UnityEngine.UI;

    public class CrusadeMapImage : MonoBehaviour
    {
        [SerializeField]
        private MapBackImage[] _mapBackImages;

        private void Awake()
        {
            foreach (MapBackImage item in _mapBackImages)
            {
                RawIconLoader.Load(item.image, "CrusadeMap", () =>
                {
                    OnMapIconLoaded(item);
                });
            }
        }

        private void OnMapIconLoaded(MapBackImage mapBack)
        {
            mapBack.image.gameObject.SetActive(true);

            // Unity cannot start a coroutine on an inactive object, so an image that loads while
            // this is hidden is shown without a fade.
            if (!this.gameObject.activeInHierarchy)
            {
                return;
            }

            mapBack.canvasGroup.alpha = 0f;
            StartCoroutine(FadeFromAlpha(mapBack.canvasGroup, Time.time, 0.5f));

        }

        private IEnumerator FadeFromAlpha(CanvasGroup cg, float startTime, float duration)
        {
            // Alpha follows elapsed time rather than frame count: 0.25 s into a 0.5 s fade gives
            // 0.5, and the line after the loop pins it to exactly 1.
            for (float deltaTime = Time.time - startTime; deltaTime < duration; deltaTime = Time.time - startTime)
            {
                cg.alpha = Mathf.Lerp(0, 1, deltaTime / duration);
                yield return null;
            }
            cg.alpha = 1;
        }

        private void OnDisable()
        {
            StopAllCoroutines();

            foreach (MapBackImage mapBack in _mapBackImages)
            {
                if (mapBack.image.gameObject.activeSelf)
                {
                    mapBack.canvasGroup.alpha = 1;
                }
            }
        }

        [Serializable]
        public struct MapBackImage
        {
            public Image image;
            public CanvasGroup canvasGroup;
        }
    }
}
