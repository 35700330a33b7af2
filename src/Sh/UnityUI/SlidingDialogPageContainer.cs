/*
 * Shows one page at a time from a list of page prefabs, tagging each page with a group and hiding
 * the old page through an Animator bool only when the group changes. ShowPage stores the page
 * creation as a pending action. That action runs at once when no animation is needed, and
 * otherwise when OnPageHidden is invoked, with a follow-up coroutine a frame later if the Hidden
 * flag still reads as set. The previous page is destroyed and a fresh instance created each time,
 * after which the caption and the info and back buttons are refreshed from the new page.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

#endregion

namespace Sh.UnityUI
{
    public class SlidingDialogPageContainer : MonoBehaviour
    {
        #region Constants

        private const string HiddenAnimationParameter = "Hidden";

        #endregion

        #region Fields

        [SerializeField]
        private Animator _pageAnimator;

        [SerializeField]
        private RectTransform _pagesParent;

        [SerializeField]
        private Text _captionText;

        [SerializeField]
        private GameObject _infoButton;

        [SerializeField]
        private GameObject _backButton;

        /// <summary>
        /// Looked up by type; the first entry that is, or derives from, the requested type wins.
        /// </summary>
        [SerializeField]
        private List<SlidingDialogPage> _pagesPrefabs;

        #endregion

        #region Fields

        private Action _onHideAction;

        private CurrentPageWithGroup _currentPage;

        /// <summary>
        /// The group the container is heading to: set when a hide starts and when a page is set,
        /// and reset to the current group by StopHidingPage.
        /// </summary>
        private SlidingDialogPageGroup _nextPageGroup;

        #endregion

        #region Properties

        public SlidingDialogPageGroup CurrentPageGroup
        {
            get
            {
                return _currentPage != null
                    ? _currentPage.Group
                    : SlidingDialogPageGroup.Invalid;
            }
        }

        public SlidingDialogPageGroup NextOrCurrentPageGroup
        {
            get
            {
                return _nextPageGroup;
            }
        }

        public SlidingDialogPage CurrentPage
        {
            get
            {
                return _currentPage != null
                    ? _currentPage.Page
                    : null;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs the pending page creation before the flag is cleared; with nothing pending it only
        /// clears Hidden.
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

            // The one-frame wait lets GetBool reflect the latest value; if Hidden is still set,
            // any pending page is created and the flag is cleared again.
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
            _pageAnimator.SetBool(HiddenAnimationParameter, value);
        }

        private void PerformOnHideAction()
        {
            if (_onHideAction != null)
            {
                _onHideAction();
            }
            _onHideAction = null;
        }

        public void ShowPage<TPageType>(
            SlidingDialogPageGroup group,
            Action<TPageType> onPageCreatedAction,
            bool immediately)
            where TPageType : SlidingDialogPage
        {
            var prefab = GetPagePrefab<TPageType>();
            if (prefab == null)
            {
                Sh.Utils.Log.Logger.Error(
                    "SlidingDialogPageContainer.ShowPage no prefab for type " + typeof(TPageType).Name);
                return;
            }

            ShowPage(prefab, group, onPageCreatedAction, immediately);
        }

        private void ShowPage<TPageType>(
            TPageType prefab,
            SlidingDialogPageGroup group,
            Action<TPageType> onPageCreatedAction,
            bool immediately)
            where TPageType : SlidingDialogPage
        {
            // Each call replaces the pending action, so if several ShowPage calls arrive during
            // one hide, only the last requested page is created.
            _onHideAction = () => SetPageImmediately(prefab, group, onPageCreatedAction);

            // Example: with current group A, a request for A replaces the page at once with no
            // animation, while a request for B hides first. With no current page the group is
            // Invalid and the page appears at once.
            var shouldHideBeforeShow = ! immediately
                && CurrentPageGroup != group
                && CurrentPageGroup != SlidingDialogPageGroup.Invalid;

            if (shouldHideBeforeShow)
            {
                _nextPageGroup = group;
                SetHiddenState(true);
            }
            else
            {
                SetHiddenState(false);
                PerformOnHideAction();
            }
        }

        private void SetPageImmediately<TPageType>(
            TPageType prefab,
            SlidingDialogPageGroup group,
            Action<TPageType> onPageCreatedAction)
            where TPageType : SlidingDialogPage
        {
            if (_currentPage != null)
            {
                // The old page is destroyed and the holder object is reused; Unity's Destroy takes
                // effect at the end of the frame, so both pages exist briefly.
                Destroy(_currentPage.Page.gameObject);
            }
            else
            {
                _currentPage = new CurrentPageWithGroup();
            }

            var pageInstance = CreatePageFromPrefab(prefab);
            _currentPage.Page = pageInstance;
            _currentPage.Group = group;

            if (onPageCreatedAction != null)
            {
                // Exceptions from the callback are reported and swallowed, so the caption and
                // buttons are still updated for the new page.
                try
                {
                    onPageCreatedAction(pageInstance);
                }
                catch (Exception exc)
                {
                    ErrorHandler.SilentReportException(
                        "SlidingDialogPageContainer.SetPageImmediately exception",
                        exc);
                }
            }

            var caption = _currentPage.Page.GetCaption();
            if (caption != null)
            {
                _captionText.gameObject.SetActive(true);
                _captionText.text = caption;
            }
            else
            {
                _captionText.gameObject.SetActive(false);
            }

            _nextPageGroup = group;

            // The info and back buttons are optional references and are skipped when unassigned.
            if (_infoButton != null)
            {
                _infoButton.SetActive(_currentPage.Page.HasInfoButton());
            }

            if (_backButton != null)
            {
                _backButton.SetActive(_currentPage.Page.HasBackButton());
            }
        }

        private TPageType CreatePageFromPrefab<TPageType>(TPageType prefab)
            where TPageType : SlidingDialogPage
        {
            // Instantiated under the pages parent without keeping world position; its
            // RectTransform, if any, is then passed to SetAnchorsToFullRect.
            var page = Instantiate(prefab, _pagesParent, false);

            var pageTransform = page.GetComponent<RectTransform>();
            if (pageTransform != null)
            {
                Sh.UI.UIUtils.SetAnchorsToFullRect(pageTransform);
            }

            return page;
        }

        #endregion

        #region Methods

        private TPageType GetPagePrefab<TPageType>()
            where TPageType : SlidingDialogPage
        {
            return _pagesPrefabs
                .OfType<TPageType>()
                .FirstOrDefault();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Cancels a pending switch: it clears Hidden, points the next group back at the current
        /// one and drops the pending action, so a later OnPageHidden creates nothing.
        /// </summary>
        public void StopHidingPage()
        {
            _pageAnimator.SetBool(HiddenAnimationParameter, false);
            _nextPageGroup = _currentPage != null
                ? _currentPage.Group
                : SlidingDialogPageGroup.Invalid;
            _onHideAction = null;
        }

        #endregion

        #region UI methods

        /// <summary>
        /// Both click handlers expect a page to have been shown; before that, _currentPage is null.
        /// </summary>
        public void OnInfoClick()
        {
            _currentPage.Page.HandleInfoButton(_infoButton);
        }

        public void OnBackClick()
        {
            _currentPage.Page.HandleBackButton();
        }

        #endregion

        #region Types

        /// <summary>
        /// Created with the first page and then reused, with both fields overwritten on each
        /// switch.
        /// </summary>
        private class CurrentPageWithGroup
        {
            #region Fields

            public SlidingDialogPage Page;

            public SlidingDialogPageGroup Group;

            #endregion
        }

        #endregion
    }
}
