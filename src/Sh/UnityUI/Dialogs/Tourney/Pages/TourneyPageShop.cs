/*
 * Tourney shop page that lists the shop's non-empty categories in a lazy scroll and offers a paid
 * diamond refresh of replaceable goods. Start finds the TourneyShop, shows either the refresh
 * panel or the empty block, subscribes to shop state changes, installs lazy factories and scrolls
 * to the first or ticket category. The refresh button is greyed while the shop waits for an update
 * or once the time left before the next replacement is within the refresh lock window, and a
 * coroutine greys it when that window opens. Shop state changes recompute this lock and, after a
 * short animation delay, make every category view reload its goods.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh;
using Sh.Checkers;
using Sh.Settings;
using Sh.Shop;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Portal;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
    public class TourneyPageShop : SlidingDialogPage
    {
        [SerializeField]
        private LazyScrollRect _lazyScroll;
        [SerializeField]
        private PortalShopGoodsCategoryContent _categoryPrefab;
        [SerializeField]
        private GameObject _emptyGameObject;
        [SerializeField]
        private GameObject _refreshGoodsPanel;
        [SerializeField]
        private Desaturation _refreshGoodsButton;
        [SerializeField]
        private PriceView _refreshGoodsPrice;

        /// <summary>
        /// Set by ScrollToTickets and read only through GetScrollIndex in Start, so the call has
        /// effect only before Start runs.
        /// </summary>
        private bool _scrollToTickets;
        private TourneyShop _tourneyShop;
        /// <summary>
        /// True once the remaining replace time is at or below the lock seconds for the owner's
        /// throne grade; while true, refresh is refused.
        /// </summary>
        private bool _waitForEndOfTime;
        private Coroutine _timeCoroutine;
        private const float AnimationReplaceDuration = 0.3f;
        /// <summary>
        /// Pending goods refresh after a replace. While it is non-null, further state changes do
        /// not queue another one, and it is cleared when the routine finishes.
        /// </summary>
        private IEnumerator _replaceRoutined;

        public override string GetCaption()
        {
            return Localization.Get("LID.TourneyDialog.ShopPage.Caption");
        }

        public override bool HasInfoButton()
        {
            return false;
        }

        public override void HandleInfoButton(GameObject buttonObject)
        {
        }

        protected void Start()
        {
            _tourneyShop = ShopManager.GetShop<TourneyShop>();
            // The refresh panel is shown only when there is at least one replaceable good;
            // otherwise the empty placeholder replaces it.
            if (_tourneyShop.ReplaceableGoods.GetReplaceableGoodsCount() > 0)
            {
                _emptyGameObject.SetActive(false);
                _refreshGoodsPanel.SetActive(true);
            }
            else
            {
                _emptyGameObject.SetActive(true);
                _refreshGoodsPanel.SetActive(false);
            }
            _tourneyShop.Events.OnShopStateChanged += OnShopStateChanged;
            _lazyScroll.SetFactoryMethods(GetFactoryMethods());
            _lazyScroll.ScrollToIndex(GetScrollIndex());

            int refreshPrice = DataHelper.Tourney.GetRefreshReplaceableGoodsPriceForThroneGrade(Main.Instance.Session.Owner.ThroneRoomGrade);
            _refreshGoodsPrice.Init(ResourceType.DIAMOND, refreshPrice, true, false);

            // First lock evaluation. No clear is requested because the category views were only
            // just configured.
            RefreshWaitForEndOfTime(false);
        }

        /// <summary>
        /// Example: with 60 lock seconds and 300 seconds left, nothing is locked yet and a
        /// coroutine waits 240 seconds. With 30 seconds left, the lock applies at once and no
        /// coroutine starts. A previous timer is stopped first so only one runs. On an inactive
        /// object the timer is not started, and OnEnable runs this method again.
        /// </summary>
        private void RefreshWaitForEndOfTime(bool clearNeeded)
        {
            int refreshLockSeconds = DataHelper.Tourney.GetRefreshLockSecondsForThroneGrade(Main.Instance.Session.Owner.ThroneRoomGrade);
            int timeToReplace = _tourneyShop.ReplaceableGoods.GetReplaceLeftTime();
            _waitForEndOfTime = timeToReplace <= refreshLockSeconds;
            if (_timeCoroutine != null)
            {
                StopCoroutine(_timeCoroutine);
                _timeCoroutine = null;
            }
            if (!_waitForEndOfTime && gameObject.activeInHierarchy)
            {
                _timeCoroutine = StartCoroutine(WaitForEndOfTime(timeToReplace - refreshLockSeconds));
            }
            _refreshGoodsButton.SetDesaturate(_tourneyShop.IsWaitForUpdate || _waitForEndOfTime);
            UpdateDesaturation(clearNeeded);
        }

        /// <summary>
        /// Only the button is greyed when the wait ends; category views keep their current
        /// desaturation until the next UpdateDesaturation.
        /// </summary>
        private IEnumerator WaitForEndOfTime(int time)
        {
            yield return new WaitForSeconds(time);
            _waitForEndOfTime = true;
            _refreshGoodsButton.SetDesaturate(_tourneyShop.IsWaitForUpdate || _waitForEndOfTime);
        }

        private void OnDestroy()
        {
            if (_tourneyShop != null)
            {
                _tourneyShop.Events.OnShopStateChanged -= OnShopStateChanged;
            }
        }

        /// <summary>
        /// Shop state changes start at most one delayed goods refresh. If the page is inactive, the
        /// enumerator is only stored, and OnEnable starts it later.
        /// </summary>
        private void OnShopStateChanged()
        {
            RefreshWaitForEndOfTime(true);
            if (_replaceRoutined == null)
            {
                _replaceRoutined = RefreshGoodsAfterReplace();
                if (gameObject.activeInHierarchy)
                {
                    StartCoroutine(_replaceRoutined);
                }
            }
        }

        /// <summary>
        /// OnEnable runs before Start, when _tourneyShop is still null, so the lock check is
        /// skipped then and done by Start instead. Restarting a stored enumerator continues it from
        /// its last yield.
        /// </summary>
        protected void OnEnable()
        {
            if (_replaceRoutined != null)
            {
                StartCoroutine(_replaceRoutined);
            }
            if (_tourneyShop != null)
            {
                RefreshWaitForEndOfTime(false);
            }
        }

        private IEnumerator RefreshGoodsAfterReplace()
        {
            // Waits for the replace animation before reloading goods.
            yield return new WaitForSeconds(AnimationReplaceDuration);
            // Unity's null check: the scroll may have been destroyed during the wait.
            if (_lazyScroll == null)
            {
                yield break;
            }
            _lazyScroll.StoreInvisible();
            foreach (PortalShopGoodsCategoryContent content in _lazyScroll.GetComponentsInChildren<PortalShopGoodsCategoryContent>())
            {
                content.RefreshGoods();
            }
            _replaceRoutined = null;
        }

        private PortalShopGoodsCategoryContent CreateCategoryView(AdditionalShopCategoryWrapper data)
        {
            PortalShopGoodsCategoryContent res = Instantiate(_categoryPrefab);
            res.Init(data);
            return res;
        }

        /// <summary>
        /// One lazy factory per non-empty category. Each view is created with the shop's current
        /// update-wait flag and the replaceable-good predicate, so views created later in the
        /// scroll match the ones already built.
        /// </summary>
        private IEnumerable<LazyScrollRect.InstantiateAndInitElement> GetFactoryMethods()
        {
            return DataHelper.Tourney.GetShop().GetNotEmptyCategoriesList().Select(category => (LazyScrollRect.InstantiateAndInitElement)
                (() =>
                    {
                        PortalShopGoodsCategoryContent content = CreateCategoryView(category);
                        content.WaitForUpdate(_tourneyShop.IsWaitForUpdate, _tourneyShop.ReplaceableGoods.IsReplaceableShopGood);
                        return content;
                    }));
        }

        public override bool HasBackButton()
        {
            return false;
        }

        public override void HandleBackButton()
        {
        }

        /// <summary>
        /// With ScrollToTickets set, returns the index of the first category holding a visible good
        /// that contains tourney tickets. Otherwise, or if no category matches, it returns 0.
        /// </summary>
        private int GetScrollIndex()
        {
            List<AdditionalShopCategoryWrapper> categories = DataHelper.Tourney.GetShop().GetNotEmptyCategoriesList();
            AdditionalShopCategoryWrapper targetCategory = _scrollToTickets
                ? categories.FirstOrDefault(category => category.GetGoodsList(good => (good.IsVisibleGood() && good.ContainsResources(ResourceType.TOURNEY_TICKET))).Count > 0)
                : null;
            return targetCategory != null ? categories.IndexOf(targetCategory) : 0;
        }

        public void ScrollToTickets()
        {
            _scrollToTickets = true;
        }

        private static int GetRefreshDiamondsCount()
        {
            return DataHelper.Tourney.GetRefreshReplaceableGoodsPriceForThroneGrade(Main.Instance.Session.Owner.ThroneRoomGrade);
        }

        /// <summary>
        /// Passed to the buy dialog; returns false and shows the wait message once the lock window
        /// is active.
        /// </summary>
        private bool CheckForEndOfTimeWhileBuyResources()
        {
            if (_waitForEndOfTime)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Tourney.Shop.WaitForEndOfTime"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refuses while locked or while the shop awaits an update, then opens a diamond purchase
        /// dialog. Refresh is passed as one callback, and a lambda that reopens the tourney UI on
        /// its shop page is passed as another.
        /// </summary>
        public void OnRefreshButtonClick()
        {
            if (_waitForEndOfTime)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Tourney.Shop.WaitForEndOfTime"));
                return;
            }

            if (_tourneyShop.IsWaitForUpdate)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Tourney.Shop.WaitForShopUpdate"));
                return;
            }

            int diamondsCount = GetRefreshDiamondsCount();
            ResourcesCollection resourcesForCondition = new ResourcesCollection(ResourceType.DIAMOND, diamondsCount);
            BuyForResourceDialog dialog = Main.Instance.GuiManager.ShowDialog<BuyForResourceDialog>();
            dialog.InitBuyForResource(Localization.Get("LID.Refresh.Force.Dialog.Title"),
                Localization.Get("LID.Refresh.Force.Dialog.Description", resourcesForCondition),
                ResourceType.DIAMOND,
                diamondsCount,
                Refresh,
                () =>
                {
                    Main.Instance.Session.TourneyManager.TryOpenUi();
                    Main.Instance.GuiManager.TryPerformActionOnActiveDialog<TourneyDialog>(
                        delegate (TourneyDialog tourneyDialog)
                        {
                            tourneyDialog.ShowShopPageImmediately();
                        });
                },
                CheckForEndOfTimeWhileBuyResources);
        }

        /// <summary>
        /// Checks that the player has enough diamonds and, if not, shows the checker dialog with
        /// OnRefreshButtonClick as its callback. On success it sends the refresh request and
        /// subtracts the diamonds locally with an inverted resource delta before greying the button
        /// and views.
        /// </summary>
        private void Refresh()
        {
            int diamondsCount = GetRefreshDiamondsCount();
            ResourcesCollection res = new ResourcesCollection(ResourceType.DIAMOND, diamondsCount);
            CheckerCase checker = CheckerCaseFactory.CreateForHasEnoughResources(res);
            if (!ComplexChecker.CheckAndShowDialog(checker, OnRefreshButtonClick))
            {
                return;
            }

            _tourneyShop.RequestRefreshReplaceableGood();
            Game.Instance.Location.OurResources.DeltaResources(new ResourcesCollection(ResourceType.DIAMOND, diamondsCount).Invert());
            _refreshGoodsButton.SetDesaturate(_tourneyShop.IsWaitForUpdate || _waitForEndOfTime);
            UpdateDesaturation(true);
        }

        /// <summary>
        /// With clearNeeded, invisible lazy elements are stored first. Then each category view
        /// currently in the hierarchy gets the shop's wait state and replaceable-good predicate
        /// again.
        /// </summary>
        private void UpdateDesaturation(bool clearNeeded)
        {
            if (_lazyScroll == null)
            {
                return;
            }
            if (clearNeeded)
            {
                _lazyScroll.StoreInvisible();
            }
            foreach (PortalShopGoodsCategoryContent content in _lazyScroll.GetComponentsInChildren<PortalShopGoodsCategoryContent>())
            {
                content.WaitForUpdate(_tourneyShop.IsWaitForUpdate, _tourneyShop.ReplaceableGoods.IsReplaceableShopGood);
            }
        }
    }
}
