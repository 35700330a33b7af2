/*
 * Root UI object for the chest-opening screen. It holds the transforms for the chest and reward
 * slots and the scroll view that shows the slots. It switches scrolling, masking and background
 * raycasts together, at once or after a delay. It also relays a speed-up request to whatever
 * action is attached.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Chests
{
    public class OpenChestRootObject : MonoBehaviour
    {
        public Transform ChestParentTransform;
        public Transform RewardsParentTransform;

        public ScrollRect ScrollRect;
        public RectTransform Content;

        [SerializeField] private RectTransform _rootTransform;
        [SerializeField] private Mask _mask;
        [SerializeField] private Image _scrollBack;

        /// <summary>
        /// A public delegate field; OpenChestAnimationBehaviour attaches ForceShow, and OnDestroy
        /// clears it.
        /// </summary>
        public Action OnSpeedUpAction;

        /// <summary>
        /// Searches the children on every access.
        /// </summary>
        public Camera Camera { get { return GetComponentInChildren<Camera>(); } }

        /// <summary>
        /// The scroll rect, mask and background raycast target are always switched together.
        /// </summary>
        public void SetScrollState(bool isActive)
        {
            ScrollRect.enabled = isActive;
            _mask.enabled = isActive;
            _scrollBack.raycastTarget = isActive;
        }

        /// <summary>
        /// Scrolling is disabled before the custom UI is attached under the root transform.
        /// </summary>
        public void AddCustomUi(RectTransform ui)
        {
            SetScrollState(false);
            ui.SetParent(_rootTransform, false);
        }

        /// <summary>
        /// Each call starts its own coroutine, none is cancelled, and the last one to finish wins.
        /// </summary>
        public void SetScrollState(bool isActive, float delay)
        {
            StartCoroutine(Coroutine(isActive, delay));
        }

        private IEnumerator Coroutine(bool isActive, float delay)
        {
            yield return new WaitForSeconds(delay);
            SetScrollState(isActive);
        }

        public void OnSpeedUp()
        {
            if (OnSpeedUpAction != null)
            {
                OnSpeedUpAction.Invoke();
            }
        }

        /// <summary>
        /// Drops the subscribers when the root is destroyed.
        /// </summary>
        private void OnDestroy()
        {
            OnSpeedUpAction = null;
        }
    }
}
