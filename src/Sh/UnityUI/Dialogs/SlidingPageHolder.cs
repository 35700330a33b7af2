/*
 * Swaps one page at a time under an active holder, optionally hiding the old page first through an
 * Animator bool, and keeps replaced pages in a per-type pool for reuse. SetCurrentPage stores the
 * swap as a pending action and then either runs it at once or sets the Hidden flag. OnPageHidden
 * runs the pending action and clears the flag, and a coroutine repeats that one frame later if the
 * flag still reads as set. The input filter is switched on when hiding starts and off inside the
 * swap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI.Dialogs
{
    public class SlidingPageHolder : MonoBehaviour
    {
        #region Constants

        private const string HiddenAnimationParameter = "Hidden";

        #endregion

        #region Fields

        [SerializeField]
        private Animator _pageAnimator;

        [SerializeField]
        private RectTransform _activePageHolder;

        [SerializeField]
        private RectTransform _inactivePagesPool;

        [SerializeField]
        private GameObject _inputFilter;

        private Action _onHideAction;

        private MonoBehaviour _activePage;

        /// <summary>
        /// Holds one parked page per concrete page type; an entry is removed when its page becomes
        /// active again.
        /// </summary>
        private readonly Dictionary<Type, GameObject> _pool = new Dictionary<Type, GameObject>();

        #endregion

        #region Events

        /// <summary>
        /// Runs the pending swap before clearing Hidden so the new page is already in place when
        /// the flag turns off; with nothing pending it only clears the flag.
        /// </summary>
        public void OnPageHidden()
        {
            // NOTE: Please preserve execution flow. It's important!
            PerformOnHideAction();
            SetHiddenState(false);

            StartCoroutine(FixSameFrameSetBoolCoroutine());
        }

        private IEnumerator FixSameFrameSetBoolCoroutine()
        {
            // WARNING: SetBool/GetBool work with lag for one frame
            yield return null;

            // GetBool reflects a change only after a frame, so the check waits one frame; if the
            // flag still reads true, any pending swap is run and the flag is cleared again.
            if (_pageAnimator.GetBool(HiddenAnimationParameter))
            {
                Sh.Utils.Log.Logger.Warning("SlidingDialogPageContainer.FixSameFrameSetBoolCoroutine apply");

                // NOTE: Please preserve execution flow. It's important!
                PerformOnHideAction();
                SetHiddenState(false);
            }
        }

        #endregion

        #region Methods - Show

        private void SetHiddenState(bool value)
        {
            // Only the hiding side turns the input filter on; the swap action is what turns it
            // off.
            if (value)
            {
                _inputFilter.SetActive(true);
            }
            _pageAnimator.SetBool(HiddenAnimationParameter, value);
        }

        private void PerformOnHideAction()
        {
            if (_onHideAction != null)
            {
                _onHideAction();
            }
            // Cleared after the call so the swap runs once, even if both OnPageHidden and the
            // coroutine reach it.
            _onHideAction = null;
        }

        #endregion

        #region Methods

        public void SetCurrentPage<TPage>(TPage pagePrefab, Action<TPage> prepare, bool checkSamePage)
            where TPage : MonoBehaviour
        {
            SetCurrentPage(pagePrefab, prepare, false, checkSamePage);
        }

        /// <summary>
        /// Passes immediately as true, so the swap always runs at once without the hide animation.
        /// </summary>
        public void SetCurrentPageImmediately<TPage>(TPage pagePrefab, Action<TPage> prepare, bool immediately)
            where TPage : MonoBehaviour
        {
            SetCurrentPage(pagePrefab, prepare, true, true);
        }

        private void SetCurrentPage<TPage>(TPage pagePrefab, Action<TPage> prepare, bool immediately, bool checkSamePage)
            where TPage : MonoBehaviour
        {
            _onHideAction = () =>
            {
                _inputFilter.SetActive(false);

                if (_activePage != null)
                {
                    // Keeps the active page when its type matches the prefab's and does not call
                    // prepare; the input filter has already been turned off at this point.
                    if (_activePage.GetType() == pagePrefab.GetType())
                    {
                        return;
                    }

                    // The replaced page is reparented into the pool holder and keyed by its
                    // runtime type, overwriting any earlier entry for that type.
                    _pool[_activePage.GetType()] = _activePage.gameObject;
                    _activePage.transform.SetParent(_inactivePagesPool, false);
                }

                GameObject instanceObject;
                TPage instance;
                if (_pool.TryGetValue(pagePrefab.GetType(), out instanceObject))
                {
                    // Lookups use the prefab's runtime type, so the pooled object must carry a
                    // component of exactly that type.
                    instance = (TPage)instanceObject.GetComponent(pagePrefab.GetType());
                    _pool.Remove(pagePrefab.GetType());

                    instance.transform.SetParent(_activePageHolder, false);
                }
                else
                {
                    instance = Instantiate(pagePrefab, _activePageHolder, false);
                }

                instance.gameObject.SetActive(true);
                prepare(instance);

                _activePage = instance;
            };

            // Example: with an active page of type A and a prefab of type B, not immediate, the
            // old page hides first. With prefab type A and checkSamePage true, the swap runs now
            // and keeps A. With no active page, the swap always runs at once.
            var shouldHideBeforeShow = !immediately && _activePage != null &&
                                       (!checkSamePage || _activePage.GetType() != pagePrefab.GetType());

            if (shouldHideBeforeShow)
            {
                SetHiddenState(true);
            }
            else
            {
                SetHiddenState(false);
                PerformOnHideAction();
            }
        }
        #endregion
    }
}
