/*
 * Shows what a resource purchase will cost in diamonds and performs it, or, when the request
 * includes diamonds, offers a jump to the diamond shop instead. Init must run first: it stores the
 * request and both callbacks, picks one of the two layouts and wires the buttons for that layout
 * only. Buy passes the request through the shared purchase checker. When the check passes, it
 * spends the diamonds, fires the success callback and hides. OpenShop hands the restore callback
 * to the shop dialog so the caller's flow can resume when the shop closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Sh.Checkers;
using Sh.LocationState;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI;

namespace Sh.UI
{
    class BuyResourcesDialog : BaseDialog
    {
        [SerializeField]
        private Button _buyButton;

        [SerializeField]
        private Button _cancelButton;
        
        [SerializeField]
        private Button _shopButton;

        [SerializeField]
        private Transform _resourcesContainer;

        [SerializeField]
        private DifferentSizeContenAligner _resourceAlign;

        [SerializeField]
        private PriceView _costPriceView;

        [SerializeField]
        private GameObject _defaultContent;

        [SerializeField]
        private GameObject _diamondsContent;

        [SerializeField]
        private PriceView _pricePrefab;

        /// <summary>
        /// The requested resources. Init removes the diamond entry when no positive diamond amount
        /// is requested.
        /// </summary>
        private ResourcesCollection _resources;
        private Action _successCallback;
        /// <summary>
        /// Handed to the purchase checker and to the shop dialog so that whatever they open can
        /// lead back to the caller's flow.
        /// </summary>
        private Action _restoreDialogCallback;

        public void Init(ResourcesCollection resources, Action sucessCAllback, Action restoreDialogCallback)
        {
            _resources = resources;
            _successCallback = sucessCAllback;
            _restoreDialogCallback = restoreDialogCallback;

            // Diamonds are also the price currency here, so a positive diamond amount switches the
            // dialog to the shop layout instead of the buy layout.
            bool haveDiamonds = resources.Any(typeToValue => typeToValue.Key == ResourceType.DIAMOND && typeToValue.Value > 0);
            if (!haveDiamonds)
            {
                _resources.Remove(ResourceType.DIAMOND);
            }
            
            _buyButton.gameObject.SetActive(!haveDiamonds);
            _cancelButton.gameObject.SetActive(!haveDiamonds);
            _shopButton.gameObject.SetActive(haveDiamonds);

            _defaultContent.SetActive(!haveDiamonds);
            _diamondsContent.SetActive(haveDiamonds);

            if (!haveDiamonds)
            {
                foreach (KeyValuePair<ResourceType, int> typeToValue in _resources)
                {
                    // One price view per requested resource. Each is parented without keeping its
                    // world position, so it follows the container's layout. The aligner runs once
                    // after all views are added.
                    var priceView = Instantiate(_pricePrefab);
                    priceView.Init(typeToValue.Key, typeToValue.Value, false, true, true);
                    priceView.transform.SetParent(_resourcesContainer.transform, false);
                }
                _resourceAlign.AlignChildren();

                _costPriceView.Init(ResourceType.DIAMOND, MoneyUtils.GetDiamondsToBuyResources(resources), Color.white);

                _buyButton.onClick.AddListener(Buy);
                _cancelButton.onClick.AddListener(Close);
            }
            else
            {
                _shopButton.onClick.AddListener(OpenShop);
            }
        }

        public override void HandleBack()
        {
            Close();
        }

        private void Close()
        {
            Hide(false);
        }

        private void Buy()
        {
            // The checker gets requested plus already held amounts. Asking for 30 of a resource
            // while holding 50 passes 80 for it.
            ResourcesCollection resourcesWithHas = _resources.Clone();
            ResourcesCollection resourcesFromPrevAbilitys = new ResourcesCollection();

            foreach (var typeToValue in resourcesWithHas)
            {
                resourcesFromPrevAbilitys[typeToValue.Key] += Game.Instance.Location.OurResources.Current[typeToValue.Key];
            }
            resourcesWithHas += resourcesFromPrevAbilitys;

            ResourcesCollection price = new ResourcesCollection(ResourceType.DIAMOND, MoneyUtils.GetDiamondsToBuyResources(_resources));
            CheckerCase checkerCase = CheckerCaseFactory.CreateForBuyResources(LocationResourcesContext.Instance, price, resourcesWithHas, _restoreDialogCallback);
            // Buy itself is handed to the checker as the callback. Both outcomes hide the dialog,
            // because Close also calls Hide(false).
            if (ComplexChecker.CheckAndShowDialog(checkerCase, Buy))
            {
                Game.Instance.Location.OurResources.BuyResources(_resources);
                _successCallback();
                Hide(false);
            }
            else
            {
                Close();
            }
        }

        private void OpenShop()
        {
            // Active dialogs are closed before the shop state is entered. The restore callback is
            // attached only if a ShopDialog is active afterwards.
            Main.Instance.GuiManager.CloseActiveDialogs();
            Game.Instance.Location.SetState(new MainStateShop(CategoryType.DIAMOND_CATEGORY));
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<ShopDialog>(dialog => dialog.AddCloseCallback(_restoreDialogCallback));
            Close();
        }
    }
}
