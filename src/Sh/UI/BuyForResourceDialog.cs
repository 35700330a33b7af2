/*
 * Shows a purchase dialog in one of two setups: buying a set of resources for a computed diamond
 * price, or paying one resource amount for something described by a caller-supplied title and
 * text. One of the two Init methods must be called first; each fills the shared price fields, sets
 * which buttons are visible and wires the button listeners. On a buy click a checker runs and may
 * show its own dialog, with the same buy method passed as the retry action; on success the success
 * callback runs and the dialog hides, otherwise it closes. An optional updater set through
 * ScheduleUpdatePrice is polled every frame in Update to refresh the price or hide the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Checkers;
using Sh.Data.Mobs;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UI.Helpers;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI
{
    public class BuyForResourceDialog : Sh.UnityUI.BaseDialog
    {
        /// <summary>
        /// Polled every frame by Update; true makes the dialog fetch and show a new price, false
        /// may hide the dialog depending on HideDialogNeeded.
        /// </summary>
        public delegate bool UpdatePriceNeededDelegate();

        /// <summary>
        /// Returns the new price as a resource type and amount, which Update passes straight to
        /// SetPrice.
        /// </summary>
        public delegate KeyValuePair<ResourceType, int> UpdatePriceDelegate();

        /// <summary>
        /// Holds the delegates and hide flag given to ScheduleUpdatePrice; once created it is never
        /// replaced, so only the first schedule takes effect.
        /// </summary>
        protected internal class BuyForResourcePriceUpdater
        {
            public readonly UpdatePriceNeededDelegate UpdatePriceNeeded;
            public readonly UpdatePriceDelegate GetPrice;
            /// <summary>
            /// When true, Update hides the dialog as soon as UpdatePriceNeeded returns false.
            /// </summary>
            public readonly bool HideDialogNeeded;

            public BuyForResourcePriceUpdater(UpdatePriceNeededDelegate updatePriceNeeded, UpdatePriceDelegate getPrice, bool hideDialogNeeded)
            {
                UpdatePriceNeeded = updatePriceNeeded;
                GetPrice = getPrice;
                HideDialogNeeded = hideDialogNeeded;
            }
        }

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
        private Text _title;
        [SerializeField]
        private Text _description;
        [SerializeField]
        private PriceView _pricePrefab;

        /// <summary>
        /// Resources requested in the collection mode; its diamond entry may be removed by
        /// InitBuyResources before views are built.
        /// </summary>
        private ResourcesCollection _resources;
        /// <summary>
        /// The success callback runs after a completed purchase; the restore callback is handed to
        /// the checkers and to the shop.
        /// </summary>
        private Action _successCallback, _restoreDialogCallback;

        private BuyForResourcePriceUpdater _priceUpdater;
        /// <summary>
        /// Optional gate for BuyForResource; when set and returning false, the click does nothing
        /// and the listeners stay in place.
        /// </summary>
        private Func<bool> _purchaseAvaialbleChecker;

        /// <summary>
        /// The price currently shown, written only through SetPrice and read by BuyForResource when
        /// building the checked amount.
        /// </summary>
        private ResourceType _priceResource;
        private int _priceAmount;

        private ILocationResourcesContext _resourcesContext;

        public override bool FailArrowNavigation => false;

        /// <summary>
        /// A positive diamond amount in the requested resources switches the dialog to a
        /// buy-diamonds form with only the shop button and description; otherwise each resource
        /// gets a price view and the diamond cost comes from the collection and the throne room
        /// grade.
        /// </summary>
        public void InitBuyResources(ILocationResourcesContext resourcesContext, ResourcesCollection resources, Action sucсessCallback, Action restoreDialogCallback)
        {
            _resourcesContext = resourcesContext;
            _resources = resources;
            _successCallback = sucсessCallback;
            _restoreDialogCallback = restoreDialogCallback;

            // True when the collection holds a diamond entry above zero; for example {GOLD: 50,
            // DIAMOND: 3} gives true and {GOLD: 50, DIAMOND: 0} gives false.
            var hasNotEnoughResources =
                _resources.Any((typeToValue) => typeToValue.Key == ResourceType.DIAMOND && typeToValue.Value > 0);
            // A zero or negative diamond entry is dropped, so no price view is built for it and it
            // is not among the resources bought later.
            if (!hasNotEnoughResources)
                _resources.Remove(ResourceType.DIAMOND);

            // Buy and cancel are shown in the opposite state to shop and description, so exactly
            // one action path is visible.
            _buyButton.gameObject.SetActive(!hasNotEnoughResources);
            _cancelButton.gameObject.SetActive(!hasNotEnoughResources);
            _shopButton.gameObject.SetActive(hasNotEnoughResources);
            _description.gameObject.SetActive(hasNotEnoughResources);

            if (!hasNotEnoughResources)
            {
                _title.text = Localization.Get("LID.Resources.BuyMoreTitle");
                foreach (var res in _resources)
                {
                    // Each entry gets a new price view, parented without keeping its world
                    // position so the container positions it.
                    var price = Instantiate(_pricePrefab);
                    price.Init(res.Key, res.Value, false, true, true);
                    price.transform.SetParent(_resourcesContainer.transform, false);
                }
                // Runs after every view is parented so the aligner sees all children.
                _resourceAlign.AlignChildren();
                
                SetPrice(ResourceType.DIAMOND, MoneyUtils.GetDiamondsToBuyResources(resources, Main.Instance.Session.Owner.ThroneRoomGrade));
                _buyButton.onClick.AddListener(BuyResources);
                _cancelButton.onClick.AddListener(Close);
            }
            else
            {
                _title.text = Localization.Get("LID.Resources.BuyDiamondsTitle");
                _description.text = Localization.Get("LID.Resources.BuyDiamondsDescription");
                _shopButton.onClick.AddListener(OpenShop);
            }
        }

        /// <summary>
        /// Always shows buy, cancel and description and hides the shop; it creates a new location
        /// context rather than taking one from the caller.
        /// </summary>
        public void InitBuyForResource(string title, string descr, ResourceType priceResource, int priceAmount, Action sucсessCallback, Action restoreDialogCallback, Func<bool> purchaseAvaialbleChecker)
        {
            _resourcesContext = new LocationResourcesContext();

            _buyButton.gameObject.SetActive(true);
            _cancelButton.gameObject.SetActive(true);
            _shopButton.gameObject.SetActive(false);
            _description.gameObject.SetActive(true);

            _title.text = title;
            _description.text = descr;
            SetPrice(priceResource, priceAmount);
            _successCallback = sucсessCallback;
            _restoreDialogCallback = restoreDialogCallback;

            _purchaseAvaialbleChecker = purchaseAvaialbleChecker;

            _buyButton.onClick.AddListener(BuyForResource);
            _cancelButton.onClick.AddListener(Close);
        }

        /// <summary>
        /// Later calls are ignored while an updater exists. hideNeeded defaults to true, so by
        /// default the dialog hides once UpdatePriceNeeded returns false.
        /// </summary>
        public void ScheduleUpdatePrice(UpdatePriceNeededDelegate updatePriceNeeded, UpdatePriceDelegate updatePrice, bool hideNeeded = true)
        {
            if (_priceUpdater != null) return;
            _priceUpdater = new BuyForResourcePriceUpdater(updatePriceNeeded, updatePrice, hideNeeded);
        }
        
        /// <summary>
        /// Keeps the stored price and the cost view in step; both Init methods and Update set the
        /// price through here.
        /// </summary>
        private void SetPrice(ResourceType resourceType, int value)
        {
            _priceResource = resourceType;
            _priceAmount = value;
            _costPriceView.Init(_priceResource, _priceAmount, Color.white);
        }

        public override void HandleBack()
        {
            Close();
        }
        
        /// <summary>
        /// Every user-driven close uses Hide(false); only the auto-hide in Update passes true.
        /// </summary>
        private void Close()
        {
            Hide(false);
        }

        /// <summary>
        /// Builds a one-entry collection from the stored price and asks the checker whether it is
        /// affordable. Both outcomes clear the buy listeners, so later clicks no longer reach this
        /// method.
        /// </summary>
        private void BuyForResource()
        {
            if (_purchaseAvaialbleChecker != null && !_purchaseAvaialbleChecker())
                return;

            var resources = new ResourcesCollection(_priceResource, _priceAmount);

            var itemCase = CheckerCaseFactory.CreateForHasEnoughResources(resources, _restoreDialogCallback);
            if (ComplexChecker.CheckAndShowDialog(itemCase, BuyForResource))
            {
                _buyButton.onClick.RemoveAllListeners();
                _successCallback();
                Hide(false);
            }
            else
            {
                _buyButton.onClick.RemoveAllListeners();
                Close();
            }
        }

        /// <summary>
        /// Builds target amounts as requested plus currently held, e.g. a request of {GOLD: 50}
        /// with 200 held gives {GOLD: 250}, and passes them with the diamond price to the
        /// buy-resources checker.
        /// </summary>
        private void BuyResources()
        {
            var copyResources = _resources.Clone();

            // Reads the held amount only for types present in the request.
            var locationResources = new ResourcesCollection();
            foreach (var resource in copyResources)
            {
                locationResources[resource.Key] += _resourcesContext.GetResource(resource.Key);
            }
            copyResources += locationResources;

            // Recomputed at click time from the same inputs used for the shown price.
            var diamondsPrice = new ResourcesCollection(ResourceType.DIAMOND, MoneyUtils.GetDiamondsToBuyResources(_resources, Main.Instance.Session.Owner.ThroneRoomGrade));

            var itemCase = CheckerCaseFactory.CreateForBuyResources(_resourcesContext, diamondsPrice, copyResources, _restoreDialogCallback);
            if (ComplexChecker.CheckAndShowDialog(itemCase, BuyResources))
            {
                // The context buys the requested amounts, not the summed targets, and does so
                // before the success callback runs.
                _resourcesContext.BuyResources(_resources);
                _buyButton.onClick.RemoveAllListeners();
                _successCallback();
                Hide(false);
            }
            else
            {
                _buyButton.onClick.RemoveAllListeners();
                Close();
            }
        }

        private void OpenShop()
        {
            // Passes the restore callback on to the shop, then closes this dialog.
            _resourcesContext.OpenShop(_restoreDialogCallback);
            Close();
        }

        /// <summary>
        /// With no scheduled updater this does nothing. While UpdatePriceNeeded stays true the
        /// price is refetched every frame; when it is false the dialog hides with Hide(true) if
        /// HideDialogNeeded is set, otherwise the last price stays.
        /// </summary>
        public void Update()
        {
            if (_priceUpdater == null) return;
            if (_priceUpdater.UpdatePriceNeeded())
            {
                var price = _priceUpdater.GetPrice();
                SetPrice(price.Key, price.Value);
            }
            else if (_priceUpdater.HideDialogNeeded)
            {
                Hide(true);
            }
        }
    }
}
