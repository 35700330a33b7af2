/*
 * Coop shop page that lists the non-empty categories of the coop global shop in a lazily built
 * scroll and shows the player's torch count with ways to buy more. Start resolves the shop and
 * gives the scroll one factory per category, and each factory creates and initializes a category
 * view only when the scroll needs it. Init subscribes to resource changes and wires the two torch
 * buttons. OnEnable and OnDisable push and pop the coop shop GUI style, so the style applies only
 * while the page is active.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.Shop;
using Sh.Shop.Shops;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Portal;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views
{
    public class CoopDialogPageViewShop : CoopDialogPageView
    {
        [SerializeField]
        private LazyScrollRect _lazyScroll;
        [SerializeField]
        private PortalShopGoodsCategoryContent _categoryPrefab;
        [SerializeField]
        private Text _torchValueLabel;
        [SerializeField]
        private Button _addTorchesButton;
        [SerializeField]
        private Button _torchesClickPanel;
        [SerializeField]
        private CustomButton _confirmPurchaseTorchButton;

        private IGlobalShop _shop;

        private ICoopDialogPageViewModelShop _viewModel;

        protected void Start()
        {
            // _shop must be set before GetFactoryMethods runs, because it lists the categories
            // from it and each factory reads it.
            _shop = Main.Instance.Session.ShopManager.GetGlobalShop(DataHelper.GlobalShop.GetCoopShop(), true);
            _lazyScroll.SetFactoryMethods(GetFactoryMethods());
            _lazyScroll.ScrollToIndex(0);
        }

        public void Init(ICoopDialogPageViewModelShop model)
        {
            _viewModel = model;
            _viewModel.GetResources().OnResourcesChanged += OnResourcesChanged;

            IsInitialized = true;

            // Clearing the listeners first stops repeated Init calls from stacking extra handlers
            // on either button.
            _addTorchesButton.onClick.RemoveAllListeners();
            _addTorchesButton.onClick.AddListener(() =>
            {
                _viewModel.GetResources().PerformByTorch(() => Instantiate(_confirmPurchaseTorchButton));
            });

            _torchesClickPanel.onClick.RemoveAllListeners();
            _torchesClickPanel.onClick.AddListener(() =>
            {
                _viewModel.GetResources().PerformByTorch(() => Instantiate(_confirmPurchaseTorchButton));
            });
            // Draws the torch label and the buy button at once instead of waiting for the first
            // resource change.
            OnResourcesChanged(Settings.ResourceType.TORCH);
        }

        public override bool IsBackgroundNeeded()
        {
            return false;
        }

        public override CoopDialogPageType GetPageType()
        {
            return CoopDialogPageType.Shop;
        }

        /// <summary>
        /// Nothing is redone here: torch values update through OnResourcesChanged and categories
        /// come from the lazy scroll.
        /// </summary>
        public override void Refresh()
        {
            
        }

        protected void OnEnable()
        {
            // Each push is matched by the pop in OnDisable, which keeps the style stack balanced
            // as the page is shown and hidden.
            Main.Instance.GuiManager.Styles.PushStyle(StyleType.CoopShop);
        }

        protected void OnDisable()
        {
            Main.Instance.GuiManager.Styles.PopStyle(StyleType.CoopShop);
        }

        protected void OnDestroy()
        {
            _viewModel.GetResources().OnResourcesChanged -= OnResourcesChanged;
        }

        private void OnResourcesChanged(Settings.ResourceType resource)
        {
            // Ignores which resource changed and always rereads the torch count and the buy-button
            // visibility.
            _addTorchesButton.gameObject.SetActive(_viewModel.GetResources().IsShowBuyTorchNeeded());
            _torchValueLabel.text = StringUtils.FormatInt(_viewModel.GetResources().GetTorch());
        }
        
        private PortalShopGoodsCategoryContent CreateCategoryView(AdditionalShopCategoryWrapper data)
        {
            PortalShopGoodsCategoryContent view = Instantiate(_categoryPrefab);
            view.Init(data);
            return view;
        }
        
        private IEnumerable<LazyScrollRect.InstantiateAndInitElement> GetFactoryMethods()
        {
            // The Select is deferred until the scroll reads the sequence; each element factory
            // captures its category and runs only when that element is created.
            return _shop.GetWrapper().GetNotEmptyCategoriesList().Select(category => 
                new LazyScrollRect.InstantiateAndInitElement(() =>
                {
                    PortalShopGoodsCategoryContent view = CreateCategoryView(category);
                    // Tells the view whether the shop is still waiting for the server, and marks
                    // limited or rotated goods through the predicate.
                    view.WaitForUpdate(_shop.IsWaitingForServer(), shopGood => _shop.LimitedGoods.HasLimit(shopGood) || _shop.RotatedGoods.IsRotatedGood(shopGood));
                    return view;
                }));
        }
    }
}
