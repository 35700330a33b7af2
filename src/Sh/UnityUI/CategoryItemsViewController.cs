/*
 * Builds and drives the item list for one castle customization category. The constructor groups
 * the category's items by group id and makes one controller per group: collapsible when there is
 * more than one group, flat otherwise. Init then hands each controller the container to build
 * into. Item elements call back into SelectItem, which marks the element and refreshes the buy,
 * activate and limited controls. It also locks the buttons behind a throbber until the castle
 * manager reports the item view loaded. SelectedItemId, and therefore UpdateButtons, need a prior
 * successful SelectItem.
 */
namespace Sh.UnityUI
{
    using Sh.Location;
    using Sh.Settings;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    public class CategoryItemsViewController
    {
        private readonly CustomizeCastleType _category;
        private readonly IList<IGroupViewController> _groupViews = new List<IGroupViewController>();
        private readonly GameObject _activatedObject;
        private readonly DesaturatableButton _buyButton;
        private readonly CustomizeCastleItemLimitedBlock _limitedBlock;
        private readonly PriceView _priceView;
        private readonly DesaturatableButton _activateButton;
        private readonly Transform _throbber;
        /// <summary>
        /// The element currently marked selected. It is null until the first SelectItem, and
        /// SelectedItemId reads it without a null check.
        /// </summary>
        private CustomizeCastleItemElement _currentSelectedItem;

        public CategoryItemsViewController(CustomizeCastleType category, CustomizeCastleGroupElement groupPrefab, GameObject groupLayoutPrefab, CustomizeCastleItemElement itemPrefab, GameObject activatedObject, DesaturatableButton buyButton, PriceView priceView, DesaturatableButton activateButton, CustomizeCastleItemLimitedBlock limitedBlock, Transform throbber)
        {
            this._category = category;
            this._activatedObject = activatedObject;
            this._buyButton = buyButton;
            this._limitedBlock = limitedBlock;
            this._priceView = priceView;
            this._activateButton = activateButton;
            this._throbber = throbber;
            IList<Sh.Settings.CustomizeCastleItemInfo> categoryItems = DataHelper.CastleCustomize.GetCategoryItems(category);
            List<IGrouping<int, Sh.Settings.CustomizeCastleItemInfo>> groups = (from i in categoryItems
                group i by i.GroupId).ToList<IGrouping<int, Sh.Settings.CustomizeCastleItemInfo>>();
            // The count is taken before clan-flag groups are skipped. So with two groups, one
            // holding only clan flags, and a player with no clan, the single remaining group still
            // gets a collapsible controller.
            int count = groups.Count;
            bool hideClanFlags = (category == CustomizeCastleType.CUSTOMIZE_FLAG) && !Sh.Main.Instance.Session.ClanManager.IsPlayerInClan();
            foreach (IGrouping<int, Sh.Settings.CustomizeCastleItemInfo> grouping in groups)
            {
                // A group is skipped only when every item in it is a clan flag. Mixed groups are
                // kept, and their clan flags are filtered per item in CreateItems.
                if (hideClanFlags && grouping.All<Sh.Settings.CustomizeCastleItemInfo>(i => i.FlagType == Sh.Settings.CustomizeFlagType.CLAN_FLAG))
                {
                    continue;
                }
                this._groupViews.Add(this.CreateGroupView(grouping.Key, count, grouping.ToList<Sh.Settings.CustomizeCastleItemInfo>(), groupPrefab, groupLayoutPrefab, itemPrefab));
            }
        }

        private IGroupViewController CreateGroupView(int groupId, int totalGroupCounter, IList<Sh.Settings.CustomizeCastleItemInfo> items, CustomizeCastleGroupElement groupPrefab, GameObject groupLayoutPrefab, CustomizeCastleItemElement itemPrefab)
        {
            // More than one group gives each group a header that expands and collapses its items.
            // A single group shows its items directly.
            if (totalGroupCounter > 1)
            {
                return new ToggledGroupViewController(this, this._category, groupId, items, groupLayoutPrefab, itemPrefab, groupPrefab);
            }
            return new FlatGroupViewController(this, this._category, groupId, items, groupLayoutPrefab, itemPrefab);
        }

        private void DesaturateButtons(bool desaturate)
        {
            if (this._buyButton != null)
            {
                this._buyButton.SetDesaturatedState(desaturate);
            }
            if (this._activateButton != null)
            {
                this._activateButton.SetDesaturatedState(desaturate);
            }
        }

        /// <summary>
        /// Must run before any SelectItem, since controllers build their elements into the
        /// container given here.
        /// </summary>
        public void Init(RectTransform container)
        {
            foreach (IGroupViewController controller in this._groupViews)
            {
                controller.Init(container);
            }
        }

        /// <summary>
        /// Passed to LoadItemView as the completion callback. It undoes the throbber and
        /// desaturation that SelectItem turned on.
        /// </summary>
        private void OnItemViewLoaded()
        {
            this.ShowThrobber(false);
            this.DesaturateButtons(false);
        }

        public void SelectItem(int itemId)
        {
            // Ids of zero or below are ignored and leave the current selection in place.
            if (itemId > 0)
            {
                Sh.Settings.CustomizeCastleItemInfo item = DataHelper.CastleCustomize.GetCategoryItem(this._category, itemId, false);
                if (this._currentSelectedItem != null)
                {
                    // Reselecting the shown item returns before any reload, so the throbber is not
                    // shown again.
                    if (this._currentSelectedItem.ItemId == itemId)
                    {
                        return;
                    }
                    this._currentSelectedItem.SetSelected(false);
                }
                // The item's group id finds its controller. First throws when no controller has
                // that id, so the item's group must not be one skipped in the constructor.
                this._currentSelectedItem = (from g in this._groupViews
                    where g.GroupId == item.GroupId
                    select g).First<IGroupViewController>().SelectItem(itemId);
                // Buttons are refreshed for the new selection first, then stay desaturated until
                // the view load calls OnItemViewLoaded.
                this.UpdateButtons();
                this.ShowThrobber(true);
                this.DesaturateButtons(true);
                Game.Instance.Location.CustomizeCastleManager.LoadItemView(this._category, itemId, false, new Action(this.OnItemViewLoaded));
            }
        }

        private void ShowThrobber(bool show)
        {
            if (!(this._throbber == null))
            {
                this._throbber.gameObject.SetActive(show);
            }
        }

        /// <summary>
        /// Current items show the activated marker. Locked items show either a buy button with a
        /// price or, when there are no obtain rules or no unlock price, the limited block. The
        /// activate button appears only for items that are neither locked nor current.
        /// </summary>
        public void UpdateButtons()
        {
            CustomizeCastleManager customizeCastleManager = Game.Instance.Location.CustomizeCastleManager;
            bool isCurrent = customizeCastleManager.IsItemCurrent(this._category, this.SelectedItemId);
            this._activatedObject.SetActive(isCurrent);
            this._buyButton.gameObject.SetActive(false);
            this._limitedBlock.gameObject.SetActive(false);
            bool isLocked = customizeCastleManager.IsItemLocked(this._category, this.SelectedItemId);
            if (isLocked)
            {
                Sh.Settings.CustomizeCastleItemInfo categoryItem = DataHelper.CastleCustomize.GetCategoryItem(this._category, this.SelectedItemId, false);
                Sh.Settings.Resources unlockPrice = (categoryItem.ObtainRules != null) ? categoryItem.ObtainRules.UnlockPrice : null;
                if (unlockPrice != null)
                {
                    this._buyButton.gameObject.SetActive(true);
                    // Only the first value of the item's price list is shown on the buy button.
                    Sh.Settings.Resources.Types.ResourceValue itemValue = DataHelper.CastleCustomize.GetItemPrice(this._category, this.SelectedItemId).ValuesList[0];
                    if (itemValue != null)
                    {
                        // The price text color follows the buy button's desaturated state at the
                        // moment of this call.
                        this._priceView.Init(itemValue.Type, itemValue.Value, this._buyButton.Desaturated ? ColorUtils.DesaturatedTextColor : Color.white);
                    }
                }
                else
                {
                    this._limitedBlock.gameObject.SetActive(true);
                    this._limitedBlock.Init(categoryItem);
                }
            }
            this._activateButton.gameObject.SetActive(!isLocked && !isCurrent);
        }

        public void UpdateItems()
        {
            // Groups not yet expanded have no elements, so nothing is refreshed for them.
            foreach (IGroupViewController controller in this._groupViews)
            {
                controller.UpdateItems();
            }
        }

        public int SelectedItemId
        {
            get
            {
                return this._currentSelectedItem.ItemId;
            }
        }

        /// <summary>
        /// Holds one group's item infos and the elements built from them. Each element receives the
        /// owner's SelectItem as its click callback.
        /// </summary>
        private abstract class BaseGroupViewController : CategoryItemsViewController.IGroupViewController
        {
            private readonly CategoryItemsViewController _viewController;
            private readonly CustomizeCastleType _category;
            private readonly IList<CustomizeCastleItemElement> _itemViews = new List<CustomizeCastleItemElement>();
            private readonly CustomizeCastleItemElement _itemPrefab;
            private readonly GameObject _groupLayoutPrefab;
            private readonly IList<Sh.Settings.CustomizeCastleItemInfo> _items;
            /// <summary>
            /// Set by Init. CreateItems instantiates into it, so Init must run before any items are
            /// built.
            /// </summary>
            protected RectTransform _rootContainer;
            protected GameObject _groupLayout;

            protected BaseGroupViewController(CategoryItemsViewController owner, CustomizeCastleType category, int groupId, IList<Sh.Settings.CustomizeCastleItemInfo> itemsInGroup, GameObject groupLayoutPrefab, CustomizeCastleItemElement itemPrefab)
            {
                this._viewController = owner;
                this._category = category;
                this.GroupId = groupId;
                this._items = itemsInGroup;
                this._groupLayoutPrefab = groupLayoutPrefab;
                this._itemPrefab = itemPrefab;
            }

            protected virtual void CreateItems()
            {
                // Each call instantiates a new layout and clears the element list. The toggled
                // controller calls it only while no layout exists.
                this._groupLayout = UnityEngine.Object.Instantiate<GameObject>(this._groupLayoutPrefab, this._rootContainer);
                this._groupLayout.SetActive(true);
                this._itemViews.Clear();
                bool hideClanFlags = (this._category == CustomizeCastleType.CUSTOMIZE_FLAG) && !Main.Instance.Session.ClanManager.IsPlayerInClan();
                foreach (Sh.Settings.CustomizeCastleItemInfo info in this._items)
                {
                    // Uses the constructor's rule: without a clan, clan flags in the flag category
                    // get no element and cannot be selected.
                    if (!hideClanFlags || (info.FlagType != Sh.Settings.CustomizeFlagType.CLAN_FLAG))
                    {
                        CustomizeCastleItemElement element = UnityEngine.Object.Instantiate<CustomizeCastleItemElement>(this._itemPrefab, this._groupLayout.transform);
                        element.Init(this._category, info, new Action<int>(this._viewController.SelectItem));
                        element.gameObject.SetActive(true);
                        this._itemViews.Add(element);
                    }
                }
            }

            public virtual void Init(RectTransform container)
            {
                this._rootContainer = container;
            }

            public void UpdateItems()
            {
                foreach (CustomizeCastleItemElement element in this._itemViews)
                {
                    element.UpdateView();
                }
            }

            public virtual CustomizeCastleItemElement SelectItem(int itemId)
            {
                // First throws when no element has this id, for example when the item was filtered
                // out or the elements were never built.
                CustomizeCastleItemElement element = this._itemViews.First<CustomizeCastleItemElement>(i => i.ItemId == itemId);
                element.SetSelected(true);
                return element;
            }

            public int GroupId { get; private set; }
        }

        private interface IGroupViewController
        {
            void Init(RectTransform container);
            CustomizeCastleItemElement SelectItem(int itemId);
            void UpdateItems();

            int GroupId { get; }
        }

        /// <summary>
        /// Init creates only the header. The item elements are built the first time the header is
        /// expanded.
        /// </summary>
        private class ToggledGroupViewController : CategoryItemsViewController.BaseGroupViewController
        {
            private readonly CustomizeCastleGroupElement _groupPrefab;
            private CustomizeCastleGroupElement _groupView;
            private bool _selected;

            public ToggledGroupViewController(CategoryItemsViewController owner, CustomizeCastleType category, int groupId, IList<Sh.Settings.CustomizeCastleItemInfo> itemsInGroup, GameObject groupLayoutPrefab, CustomizeCastleItemElement itemPrefab, CustomizeCastleGroupElement groupPrefab) : base(owner, category, groupId, itemsInGroup, groupLayoutPrefab, itemPrefab)
            {
                this._groupPrefab = groupPrefab;
            }

            protected override void CreateItems()
            {
                base.CreateItems();
                // The layout is created after the header and would otherwise land at the end of
                // the container. Moving it to the header's index plus one places the items
                // directly under their header: a header at index 2 gets its items at index 3.
                this._groupLayout.transform.SetSiblingIndex(this._groupView.transform.GetSiblingIndex() + 1);
            }

            public override void Init(RectTransform container)
            {
                base.Init(container);
                this._groupView = UnityEngine.Object.Instantiate<CustomizeCastleGroupElement>(this._groupPrefab, this._rootContainer);
                this._groupView.gameObject.SetActive(true);
                this._groupView.Init(base.GroupId, new Action(this.ToggleGroup));
            }

            public override CustomizeCastleItemElement SelectItem(int itemId)
            {
                // Expands a collapsed group first so its elements exist before the base lookup.
                if (!this._selected)
                {
                    this.ToggleGroup();
                }
                return base.SelectItem(itemId);
            }

            private void ToggleGroup()
            {
                // The first expansion builds the items; later toggles only show or hide the
                // existing layout.
                this._selected = !this._selected;
                if (this._selected)
                {
                    this._groupView.SetSelected(true);
                    if (this._groupLayout != null)
                    {
                        this._groupLayout.SetActive(true);
                    }
                    else
                    {
                        this.CreateItems();
                    }
                }
                else
                {
                    this._groupView.SetSelected(false);
                    if (this._groupLayout != null)
                    {
                        this._groupLayout.SetActive(false);
                    }
                }
            }
        }

        private class FlatGroupViewController : CategoryItemsViewController.BaseGroupViewController
        {
            public FlatGroupViewController(CategoryItemsViewController owner, CustomizeCastleType category, int groupId, IList<Sh.Settings.CustomizeCastleItemInfo> itemsInGroup, GameObject groupLayoutPrefab, CustomizeCastleItemElement itemPrefab) : base(owner, category, groupId, itemsInGroup, groupLayoutPrefab, itemPrefab)
            {
            }

            /// <summary>
            /// A flat group has no header and builds its elements as soon as it receives its
            /// container.
            /// </summary>
            public override void Init(RectTransform container)
            {
                base.Init(container);
                this.CreateItems();
            }
        }
    }
}
