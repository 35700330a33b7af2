/*
 * Carousel page that lays out one shop category's visible goods in a grid. Init sets the name and
 * header on each call but builds the goods only the first time, guarded by the stored category
 * name. RefreshGoods updates existing rows in place when the count still matches; otherwise it
 * rebuilds the grid and pads the last row with empty cells. A static purchase event, subscribed in
 * Awake and removed in OnDestroy, triggers a refresh after a soul modifier purchase when this
 * category holds one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Shop;
using Sh.Shop.ShopGoods;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
    public class PortalShopGoodsCategoryContent : CarouselItem<AdditionalShopCategoryWrapper>
    {
        [SerializeField] private Text _headerLabel;
        [SerializeField] private GridLayoutGroup _layout;
        [SerializeField] private PortalShopGood _shopGoodPrefab;
        [SerializeField] private GameObject _emptyShopGoodPrefab;

        private string _categoryName;
        private bool _containsSoulModifierGood;

        /// <summary>
        /// Read once from the grid's constraint count in Awake; RefreshGoods takes a remainder by
        /// it, so it must not be zero.
        /// </summary>
        private int _columnCount;

        public override AdditionalShopCategoryWrapper Data { get; protected set; }

        protected void Awake()
        {
            ShopManager.OnShopGoodPurchaseComplete += OnPurchaseComplete;
            _columnCount = _layout.constraintCount;
        }

        protected void OnDestroy()
        {
            ShopManager.OnShopGoodPurchaseComplete -= OnPurchaseComplete;
        }

        private void OnPurchaseComplete(IShopGoodEntity shopGood)
        {
            // Categories without a soul modifier good ignore every purchase.
            if (!_containsSoulModifierGood)
                return;

            SoulModifierGoodEntity soulModifierGood = shopGood as SoulModifierGoodEntity;
            if (soulModifierGood == null)
                return;

            RefreshGoods();
        }

        public override void Init(AdditionalShopCategoryWrapper category)
        {
            Data = category;
            gameObject.name = category.GetCategoryName();
            _headerLabel.text = Localization.Get(category.GetCategoryName());


            // Later Init calls keep the existing goods; only the first call builds them.
            if (!string.IsNullOrEmpty(_categoryName))
                return;

            _categoryName = category.GetCategoryName();

            RefreshGoods();
            // Computed once, after the first build, from the list at that time.
            _containsSoulModifierGood = Data.GetVisibleGoodsList().Any(element => element is SoulModifierGoodEntity);
        }

        public void RefreshGoods()
        {
            List<IShopGoodEntity> goods = Data.GetVisibleGoodsList();
            PortalShopGood[] shopGoods = _layout.GetComponentsInChildren<PortalShopGood>();
            
            // With equal counts, rows are matched by index: the same entity object is refreshed,
            // and a different one is re-initialised in that row.
            if (shopGoods.Length == goods.Count)
            {
                for (int i = 0; i < shopGoods.Length; i++)
                {
                    if (ReferenceEquals(shopGoods[i].ShopGood, goods[i]))
                    {
                        shopGoods[i].Refresh();
                    }
                    else
                    {
                        shopGoods[i].Init(goods[i]);
                    }
                }

                return;
            }

            UIUtils.DestroyChildren(_layout.transform);


            foreach (IShopGoodEntity good in goods)
            {
                PortalShopGood instance = Instantiate(_shopGoodPrefab, _layout.transform, false);
                instance.Owner = this;
                instance.Init(good);
            }

            // Pads the last grid row: 7 goods in 3 columns leaves 7 % 3 = 1, so 2 empty cells are
            // added; a full row adds none.
            if (goods.Count % _columnCount > 0)
            {
                for (int i = 0; i < _columnCount - goods.Count % _columnCount; i++)
                {
                    Instantiate(_emptyShopGoodPrefab, _layout.transform, false);
                }
            }
            
            // Rebuilds the parent's layout now so its size reflects the new grid this frame.
            if (transform.parent != null)
                LayoutRebuilder.ForceRebuildLayoutImmediate((RectTransform) transform.parent);
        }

        public override void Clear()
        {
        }

        public string GetCategoryName() {
            return Data.GetCategoryName();
        }
        
        /// <summary>
        /// Passes the waiting state to every good whose entity the checker accepts.
        /// </summary>
        internal void WaitForUpdate(bool state, Func<IShopGoodEntity, bool> checker) {
            PortalShopGood[] shopGoods = _layout.GetComponentsInChildren<PortalShopGood>();
            for (int i = 0; i < shopGoods.Length; i++) {
                if (checker(shopGoods[i].ShopGood)) {
                    shopGoods[i].WaitForUpdate(state);
                }
            }
        }
    }
}
