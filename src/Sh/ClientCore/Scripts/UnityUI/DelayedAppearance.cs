/*
 * Keeps a UI object invisible for its first frame. Start makes its CanvasGroup transparent, adding
 * one if none is assigned, and a coroutine waits one frame, makes it opaque, optionally removes
 * the CanvasGroup and then removes this component.
 */
using UnityEngine;
using System.Collections;

namespace Sh.ClientCore.Scripts.UnityUI
{
    public class DelayedAppearance : MonoBehaviour
    {
        [SerializeField]
        private bool _destroyCanvasOnCompletion;

        [SerializeField]
        private CanvasGroup _canvasGroup;

        private void Start()
        {
            if (_canvasGroup == null)
                _canvasGroup = gameObject.AddComponent<CanvasGroup>();

            _canvasGroup.alpha = 0f;
            StartCoroutine(ShowElement());
        }

        private IEnumerator ShowElement()
        {
            yield return null;
            // If the group was destroyed during the wait, the element stays transparent and this
            // component is not removed.
            if (_canvasGroup == null)
                yield break;
            
            _canvasGroup.alpha = 1;

            if (_destroyCanvasOnCompletion)
                Destroy(_canvasGroup);

            Destroy(this);
        }
    }
}
