/*
 * Runs the shop dialog: a tabbed page control picks a goods category and the carousel shows that
 * category's sorted goods. BaseInit must run first. It links the page control to ShowCategory,
 * takes an offers lock that OnDestroy releases, and subscribes to dynamic-goods, offer and
 * room-construction changes, each of which leads to Refresh. It also adds resource progress bars
 * to the dialog and hides the main screen's own resource display; Hide shows that display again.
 * OnDestroy removes the subscriptions made in BaseInit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Ad;
using Sh.LocationState;
using Sh.Offers;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;
using Sh.UnityUI.Screens;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.UnityUI
{
    public class ShopDialog : BaseDialog
	{
        [SerializeField]
        private ShopGoodsPageControl _pageControl;

        [SerializeField]
        private ShopCarousel _carousel;

        /// <summary>
        /// Set in BaseInit and released in OnDestroy, so OnDestroy assumes BaseInit has already
        /// run.
        /// </summary>
        private OffersLocker _offersLocker;

        /// <summary>
        /// Raised after the carousel has been filled for the newly selected tab.
        /// </summary>
        public event Action<ShopCategoryTab> OnTabChanged;

        public override void BaseInit(DialogsManager dialogsManager)
        {
            base.BaseInit(dialogsManager);
            
            // Tab selections from the page control arrive in ShowCategory.
            _pageControl.Init(ShowCategory);

            NormalShop.DynamicGoodsChanged += OnDynamicGoodsChanged;

            _offersLocker = Main.Instance.Session.Offers.LockOffers();
            Main.Instance.Session.Offers.OfferChanged.Add(OnOffersChanged);

            Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnRoomsConstructionComplete;

            // Progress bars for our location's resources, parented to this dialog so they live and
            // die with it.
            FullScreenResources resourcesProgressBars = Main.Instance.AddResourceProgressBarsTo(transform, Game.Instance.Location.OurResources, ShouldHaveHorizontalScreenSafeFields());
            resourcesProgressBars.SetAnimateProgressOnStart(false);
            // Outside our own normal location the bar grid moves 30 units left and the diamonds
            // button is hidden.
            if (Game.IsNotOurNormalLocation())
            {
                resourcesProgressBars.SetGridAnchoredPositionX(-30);
                resourcesProgressBars.SetDiamondsButtonVisible(false);
            }

            // The main screen's resource display is hidden only while the main screen is current,
            // to avoid showing two sets of bars.
            if (Main.Instance.ScreenManager.IsCurrentScreen<MainScreen>())
            {
                Main.Instance.ScreenManager.GetScreen<MainScreen>().SetResourcesVisible(false);
            }

        }

        public ShopCategoryTab GetCurrentTab()
        {
            return _pageControl.GetCurrentShopCategoryTab();
        }

        public ShopCategoryTab GetTab(CategoryType shopCategory)
        {
            return _pageControl.GetShopCategoryTab(shopCategory);
        }

        public override void Hide(bool immediate = false)
        {
            if (Main.Instance.ScreenManager.IsCurrentScreen<MainScreen>())
            {
                Main.Instance.ScreenManager.GetScreen<MainScreen>().SetResourcesVisible(true);
            }
            // In the MainStateShop location state, the dialog is closed by exiting that state
            // instead of calling base.Hide here.
            var state = Game.Instance.Location.GetState();
            if (state is MainStateShop)
            {
                ((MainStateShop)state).Exit();
            }
            else
            {
                base.Hide(immediate);
            }
        }

        public void OpenCategory(CategoryType category)
        {
	        // Uses the category's numeric value as the tab index, so enum order must match the tab
	        // order.
	        _pageControl.SelectTab((int)category);
        }

        public ShopGoodCommon GetShopGoodView(IShopGoodEntity shopGood)
        {
            // Goods views are looked up only on the diamond tab; on any other tab this returns
            // null.
            if (GetCurrentTab().CategoryType != CategoryType.DIAMOND_CATEGORY)
            {
                return null;
            }
            // Matches by GetId against the goods the carousel reports as visible, skipping items
            // with no ShopGood; returns null when none match.
            return _carousel.GetVisibleShopGoods().FirstOrDefault(shopGoodCommon => shopGoodCommon.Data.ShopGood != null && shopGoodCommon.Data.ShopGood.GetId() == shopGood.GetId());
        }
        
        public void ScrollTo(IShopGoodEntity shopGood)
        {
	        _carousel.ScrollTo(shopGood);
        }

        private void ShowCategory(ShopCategoryTab categoryTab)
        {
            if (categoryTab.CategoryType == CategoryType.DIAMOND_CATEGORY)
            {
                // Opening the diamond tab is reported to statistics each time it is shown.
                StatisticsCommands.SendCommonStatistics(ClientStatisticsType.DIAMONDS_TAB_OPENED);
            }
            
            _carousel.Init(ShopManager.GetShop<NormalShop>().GetSortedGoodsFromCategory(categoryTab.CategoryType));
            if (OnTabChanged != null)
            {
                OnTabChanged.Invoke(categoryTab);
            }
        }

        private void OnDestroy()
        {
            NormalShop.DynamicGoodsChanged -= OnDynamicGoodsChanged;
            Main.Instance.Session.Offers.OfferChanged.Remove(OnOffersChanged);
            _offersLocker.Unlock();
            // Game.Instance is null-checked because it may already be gone when the dialog is
            // destroyed.
            if (Game.Instance != null)
            {
                Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnRoomsConstructionComplete;
            }
        }

        private void OnOffersChanged()
        {
            Refresh();
        }

        private void OnDynamicGoodsChanged()
        {
            Refresh();
        }

        private void OnRoomsConstructionComplete(RoomBase room)
        {
            Refresh();
        }

        /// <summary>
        /// Dynamic-goods, offer and room-construction changes all end here and redraw the current
        /// page.
        /// </summary>
        public void Refresh()
        {
            _pageControl.Refresh();
        }

        public override bool ShouldCloseChat()
        {
            return true;
        }
    }
}
