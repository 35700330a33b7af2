/*
 * Hosts the offer dialog: one tab per offer from the session, and a single shared description page
 * that the selected offer fills through ShowInDialog. While open it holds a lock on the session's
 * offers and rebuilds its tabs whenever they change, keeping the selection when that offer is
 * still listed. Leaving a one-shot offer, by switching tab or closing, first opens a confirmation
 * dialog that performs the action on submit. If diamond prices are not yet loaded, the current
 * offer is redrawn once they arrive.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Offers;
using Sh.UI;
using Sh.UnityUI.Dialogs.Offer;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Offer
{
    public class OfferDialog : BaseDialog
    {
        [SerializeField] private RectTransform _tabsTransform;
        [SerializeField] private ScrollRect _tabsScroll;
        [SerializeField] private OfferPageControlTab _tabPrefab;
        [SerializeField] private OfferDescriptionPage _currentPage;

        private readonly List<OfferPageControlTab> _tabs = new List<OfferPageControlTab>();
        private OfferPageControlTab _currentTab;

        private OffersLocker _offersLocker;
        

        private void Awake()
        {
            RecreateTabs();

            Main.Instance.Session.Offers.OfferChanged.Add(OnOffersChanged);
            // The lock is released in OnDestroy, where the change subscription above is removed
            // too.
            _offersLocker = Main.Instance.Session.Offers.LockOffers();

            // Subscribes only while prices are empty; OnSetDiamonds unsubscribes itself after the
            // first refresh, and removing an absent handler in OnDestroy has no effect.
            if (ShopManager.DiamondPrices.Empty)
            {
                ShopManager.RefreshDiamonds += OnSetDiamonds;
            }
        }

        private void Start()
        {
            // A tab already selected between Awake and Start, for example by a direct ShowOffer
            // call, is kept.
            if (_currentTab != null)
            {
                return;
            }

            var firstOffer = Main.Instance.Session.Offers.GetOffersForDialog();

            if (firstOffer.Count > 0)
            {
                ShowOffer(firstOffer.First());
            }
        }

        private void OnDestroy()
        {
            Main.Instance.Session.Offers.OfferChanged.Remove(OnOffersChanged);
            _offersLocker.Unlock();
            ShopManager.RefreshDiamonds -= OnSetDiamonds;
        }

        private void OnOffersChanged()
        {
            var topOffers = Main.Instance.Session.Offers.GetOffersForDialog();
            if (topOffers.Count == 0)
            {
                Hide();
                return;
            }

            // The match is looked up before RecreateTabs, which resets _currentTab; if the current
            // offer is gone the first offer is shown instead.
            var oldOffer = _currentTab != null
                ? topOffers.FirstOrDefault(element => _currentTab.Offer.Equals(element))
                : null;

            RecreateTabs();
            oldOffer = oldOffer ?? topOffers.First();
            ShowOffer(oldOffer);
        }

        private void RecreateTabs()
        {
            _currentTab = null;
            _tabs.Clear();
            _tabsTransform.DestroyChildren();

            var offers = Main.Instance.Session.Offers.GetOffersForDialog();
            if (offers.Count == 0)
            {
                Sh.Utils.Log.Logger.Error("OfferDialog.RecreateTabs no offers");
                // The coroutine delays Hide by one frame rather than calling it from inside Awake
                // or the change handler.
                StartCoroutine(AutoHide());
                return;
            }

            foreach (var element in offers)
            {
                OfferPageControlTab tab = Instantiate(_tabPrefab, _tabsTransform, false);
                tab.Init(element, OnSelectOffer);
                tab.Deselect();

                _tabs.Add(tab);
            }

            // Scrolling is enabled only past four tabs, with the pivot at the top so the list
            // starts there; otherwise tabs stay centered at the origin.
            _tabsScroll.enabled = _tabs.Count > 4;
            _tabsTransform.pivot = new Vector2(0.5f, _tabs.Count > 4 ? 1 : 0.5f);
            if (_tabs.Count <= 4)
            {
                _tabsTransform.anchoredPosition = Vector3.zero;
            }
        }

        private IEnumerator AutoHide()
        {
            yield return null;
            Hide();
        }

        public void ShowOffer(IOfferPageContent offer, bool autoShow = false)
        {
            // The old tab is deselected before the lookup, so an offer with no tab leaves no tab
            // selected and the page unchanged.
            if (_currentTab != null)
            {
                _currentTab.Deselect();
            }

            _currentTab = _tabs.FirstOrDefault(element => element.Offer.Equals(offer));
            if (_currentTab == null)
            {
                return;
            }

            _currentTab.Select();
            offer.ShowInDialog(_currentPage, autoShow);
        }

        private void OnSelectOffer(OfferPageControlTab tab)
        {
            // When the current offer is one-shot, switching waits for the confirmation dialog's
            // submit.
            if (TryShowOneShotOfferWarning(() => { ShowOffer(tab.Offer); }))
            {
                return;
            }

            ShowOffer(tab.Offer);
        }

        public override bool IsModal()
        {
            // Modal only while a one-shot offer is displayed.
            return _currentTab != null && _currentTab.Offer.IsOneShot();
        }

        private bool TryShowOneShotOfferWarning(System.Action onSubmit)
        {
            if (_currentTab == null || !_currentTab.Offer.IsOneShot())
            {
                return false;
            }

            OneShotOfferConfirmDialog confirmDialog = Main.Instance.GuiManager.ShowDialog<OneShotOfferConfirmDialog>();
            // The offer is passed with an as-cast to IOffer, so content that doesn't implement it
            // arrives as null.
            confirmDialog.Init(onSubmit, _currentTab.Offer as IOffer);
            return true;
        }

        public override bool ShouldCloseChat()
        {
            return true;
        }

        private void OnSetDiamonds()
        {
            // Unsubscribes first, so the redraw happens at most once per dialog.
            ShopManager.RefreshDiamonds -= OnSetDiamonds;
            if (_currentTab != null && _currentTab.Offer != null)
            {
                ShowOffer(_currentTab.Offer);
            }
        }

        public override bool ShouldBeClosedByClickOutside()
        {
            return false;
        }

        public void OnCloseClick()
        {
            TryHide();
        }

        public override bool IsHandleBackForbidden()
        {
            return false;
        }

        public override void HandleBack()
        {
            TryHide();
        }

        private void TryHide()
        {
            if (TryShowOneShotOfferWarning(() => Hide()))
            {
                return;
            }

            Hide();
        }
    }
}
