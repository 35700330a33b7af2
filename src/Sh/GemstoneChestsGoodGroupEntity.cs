/*
 * Presents a set of gemstone chests as one shop entry. The constructor looks up each chest listed
 * in the view data among all shop goods and builds a chest entity for it. Each entity goes into
 * two lists in the same order: one exposes the chests as plain shop goods, the other pairs each
 * chest with a count label and a color. Buying the group opens a purchase dialog initialized with
 * the group, which can map a chest back to its wrapper by reference. Visibility and buyability
 * depend on every chest, while many other members return fixed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Portal;
using UnityEngine;

namespace Sh
{
	public class GemstoneChestsGoodGroupEntity : IShopGoodGroup, IShopGoodEntity
	{
		private readonly string _titleLid;
		private readonly string _nameLid;
		private readonly string _icon;
		/// <summary>
		/// Holds the same entity instances as _wrappedChests; a chest whose id is not found is
		/// missing from both lists.
		/// </summary>
		private readonly List<IShopGoodEntity> _castedChests;
		private readonly List<GemstoneChestWrapper> _wrappedChests;
		private readonly IShop _shop;
		private readonly GroupShopGoodId _id;

		public GemstoneChestsGoodGroupEntity(GemstoneGoodView data, IList<ShopGood> allShopGoods, IShop shop)
		{
			_shop = shop;
			_id = new GroupShopGoodId();
			_titleLid = data.TitleLid;
			_icon = data.ShopGoodIcon;
			_nameLid = data.ShopGoodNameLid;
			_castedChests = new List<IShopGoodEntity>();
			_wrappedChests = new List<GemstoneChestWrapper>();
			for (var i = 0; i < data.ChestsList.Count; i++)
			{
				var chestData = data.ChestsList[i];
				// Linear search by id; if several goods share an id, the first one is used.
				var target = allShopGoods.FirstOrDefault(element => element.Id == chestData.ShopGoodId);
				if (target == null)
				{
					Utils.Log.Logger.ErrorFormat("Wrong gemstone chest {0}", chestData.ShopGoodId);
					continue;
				}

				// Create's result is cast to ChestGoodEntity, so any other entity type throws
				// InvalidCastException here.
				var chest = (ChestGoodEntity) BaseShopGoodEntity<ChestGood, ChestGoodEntity>.Create(target, shop);

				_castedChests.Add(chest);

				// The configured color has no leading hash, so one is added first: "FF8800" is
				// parsed as "#FF8800".
				var color = UIUtils.HexToColor("#" + chestData.Color);
				_wrappedChests.Add(new GemstoneChestWrapper(chest, chestData.CountLid, color));
			}
		}

		public string GetTitleLid()
		{
			return _titleLid;
		}

		public string GetNameLid()
		{
			return _nameLid;
		}

		public string GetIcon()
		{
			return _icon;
		}

		public IList<IShopGoodEntity> GetShopGoods()
		{
			return _castedChests;
		}

		public GemstoneChestWrapper GetChestWrapper(IShopGoodEntity shopGood)
		{
			// Matches by reference, so only the instances returned by GetShopGoods find a wrapper;
			// any other object gets null.
			return _wrappedChests.FirstOrDefault(element => object.ReferenceEquals(element.ChestGood, shopGood));
		}

		public IShop GetShop()
		{
			return _shop;
		}

		public void TryPurchase()
		{
			// The dialog is shown before Init, so Init receives an existing dialog that this group
			// then fills.
			GemstoneChestsPurchaseDialog dialog = Main.Instance.GuiManager.ShowDialog<GemstoneChestsPurchaseDialog>();
			dialog.Init(this);
		}

		public IPurchaseInfoDialog TryPurchaseWithResult()
		{
			return null;
		}

		public bool HasInfoButton()
		{
			return false;
		}

		public bool HasOwnInfoButtonHandler()
		{
			return false;
		}

		public void HandleInfoButton()
		{
		}

		public CategoryType GetCategory()
		{
			return CategoryType.CHEST_CATEGORY;
		}

		public bool IsInCategory(CategoryType categoryType)
		{
			return GetCategory() == categoryType;
		}

		public ShopGoodContentType GetShopGoodType()
		{
			return ShopGoodContentType.GemstoneChests;
		}

		public string GetTutorialShopGoodObjectName()
		{
			// The id is turned into text by string concatenation, which calls its ToString.
			return "gemstone_chest_" + GetId();
		}

		public bool HasMarkAsNewSeconds()
		{
			return false;
		}

		public int GetMarkAsNewSeconds()
		{
			return 0;
		}

		public ShopGoodId GetId()
		{
			return _id;
		}

		public ResourcesCollection GetPrice()
		{
			return null;
		}

		public RealPurchase GetRealPurchase()
		{
			return null;
		}

		public int GetCount()
		{
			return 1;
		}

		public bool IsVisibleGood()
		{
			// All on an empty list is true, so a group whose chests were all skipped counts as
			// visible, and CanBuy likewise returns true.
			return _castedChests.All(shopGood => shopGood.IsVisibleGood());
		}

		public bool CanBuy()
		{
			return _castedChests.All(shopGood => shopGood.CanBuy());
		}

		public bool PurchaseExpired()
		{
			return false;
		}

		public bool IsBestChoice()
		{
			return false;
		}

		public bool IsNewGood()
		{
			// Newness is tracked by the shop's NewGoods registry under this group object, not
			// under its chests.
			return ShopManager.NewGoods.IsNewGood(this);
		}

		public int GetGroupId()
		{
			return 0;
		}

		public Rarity? GetFakeRarity()
		{
			return null;
		}

		public bool ContainsResources(ResourceType resourceType)
		{
			return false;
		}

		public bool PriceContainsOnlyDiamonds()
		{
			return false;
		}

		public bool CheckForHasEnoughResourcesAndShowDialog(Action onSuccess)
		{
			// Returns true without invoking onSuccess.
			return true;
		}

		public bool CheckForHasEnoughResourcesAndShowDialogIfDiamonds(Action onSuccess)
		{
			return false;
		}

		public void PreparePortalPriceView(PortalShopGoodPriceView priceView)
		{
		}

		public bool LockedForSale()
		{
			return false;
		}

		public string GetLocalizedDiscount()
		{
			return null;
		}
	}
}
