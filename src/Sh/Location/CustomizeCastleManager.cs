/*
 * Keeps castle customization state per category and drives the views that show it. Init registers
 * this manager as the global ICustomizeViewController and subscribes to clan and location-load
 * events. It then builds one CategoryData per CustomizeCastleType from the given items and loads
 * each category's applied item through a lazily created loader component. Each category tracks two
 * ids: the applied item, which ApplyItem and UnlockItem change and send to the server, and the
 * shown view, which LoadItemView changes for previews and RevertUnsavedChanges resets. Dispose
 * must follow Init to remove the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Sh.Clans;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;

using UnityEngine;

using Logger = Sh.Utils.Log.Logger;
using Resources = Sh.Settings.Resources;

namespace Sh.Location
{
	public class CustomizeCastleManager : ICustomizeViewController
	{
		/// <summary>
		/// BridgeLoaded, BackgroundLoaded and WallsLoaded are raised only through the Dispatch
		/// methods below; the bridge, walls and background loaders receive this manager in their
		/// Init.
		/// </summary>
		public event Action<int> BridgeLoaded;
		public event Action<int> BackgroundLoaded;
		public event Action<int> WallsLoaded;
		/// <summary>
		/// Raised by ApplyItem after the apply command is sent; the purchase path in UnlockItem
		/// does not raise it.
		/// </summary>
		public event Action<CustomizeCastleType, int> ItemApplied;

		/// <summary>
		/// AppliedItemId is the saved choice and LoadedViewId is the one shown, which differs while
		/// a preview is active. Loader is created on the first load that needs it.
		/// </summary>
		private class CategoryData
		{
			public int AppliedItemId { get; set; }
			public int LoadedViewId { get; set; }
			public ICustomizedItemLoader Loader { get; set; }
			/// <summary>
			/// Unlocking the same id twice stores it twice, which is harmless since lookups only
			/// use Contains.
			/// </summary>
			private readonly IList<int> _unlockedItems = new List<int>();

			public void SetItemUnlocked(int itemId)
			{
				this._unlockedItems.Add(itemId);
			}

			public bool IsItemUnlocked(int itemId)
			{
				return this._unlockedItems.Contains(itemId);
			}
		}

		private readonly LocationView _castleView;
		/// <summary>
		/// Created by InitItemData; before Init it is null and every method that reads it throws.
		/// </summary>
		private Dictionary<CustomizeCastleType, CategoryData> _data;

		/// <summary>
		/// Emblem the flag was last loaded with, compared to skip reloads when clan data repeats;
		/// it starts null.
		/// </summary>
		private global::Sh.ServerInteraction.ClanInfo.Types.ClanEmblem _currentClanEmblem;

		public CustomizeCastleManager(LocationView castleView)
		{
			this._castleView = castleView;
		}

		public void Init(CustomizeCastleState customize)
		{
			// A null state or null current items fall back to empty lists, so every category then
			// gets the default item 1.
			IList<CustomizeCastleItem> currentItems = customize != null && customize.CurrentItems != null ? customize.CurrentItems.ItemsList : new List<CustomizeCastleItem>();
			IList<CustomizeCastleItem> unlockedItems = customize != null ? customize.UnlockedItemsList : new List<CustomizeCastleItem>();
			this.Init(currentItems, unlockedItems);
		}

		public void Init(IList<CustomizeCastleItem> currentItems, IList<CustomizeCastleItem> unlockedItems)
		{
			// Order matters: data must be built before the loop reads it, and loading each applied
			// item is what creates the loaders.
			CustomizeViewController.Set(this);

            // Calling Init again without Dispose adds these handlers a second time.
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan += this.OnPlayerLeavesOrEntersClan;
		    Main.Instance.Session.ClanManager.EventDispatcher.ClanDataChanged += this.OnPlayerClanChanged;
			AfterLocationLoadedCommands.Instance.AfterAnyLocationLoaded += this.OnLocationLoaded;

			this.InitItemData(currentItems, unlockedItems);

			foreach (KeyValuePair<CustomizeCastleType, CategoryData> categoryData in this._data)
			{
				CategoryData category = categoryData.Value;
				this.LoadItemView(categoryData.Key, category.AppliedItemId);
			}
		}

		public void Dispose()
		{
            Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan -= this.OnPlayerLeavesOrEntersClan;
		    Main.Instance.Session.ClanManager.EventDispatcher.ClanDataChanged -= this.OnPlayerClanChanged;
			AfterLocationLoadedCommands.Instance.AfterAnyLocationLoaded -= this.OnLocationLoaded;
		}

		private void InitItemData(IList<CustomizeCastleItem> currentItems, IList<CustomizeCastleItem> unlockedItems)
		{
			this._data = new Dictionary<CustomizeCastleType, CategoryData>();
			// Every enum value gets an entry, so indexing _data by any CustomizeCastleType after
			// Init finds one.
			foreach (object enumValue in Enum.GetValues(typeof(CustomizeCastleType)))
			{
				var type = (CustomizeCastleType)enumValue;
				var categoryData = new CategoryData();
				this._data[type] = categoryData;

				var unlockedCategoryItems = unlockedItems
					.Where(i => i.CategoryType == type)
					.ToList();

				foreach (CustomizeCastleItem unlockedCategoryItem in unlockedCategoryItems)
				{
					categoryData.SetItemUnlocked(unlockedCategoryItem.ItemId);
				}

				var currentItem = currentItems.FirstOrDefault(i => i.CategoryType == type);
				// A category with no current item gets id 1. For example, a state that lists only
				// a flag leaves windows, walls and the rest on 1.
				categoryData.AppliedItemId = currentItem != null ? currentItem.ItemId : 1;
			}
		}

		private void OnLocationLoaded()
		{
			IClanData clanData = null;

			// On the player's own location while in a clan, this uses the player's clan; otherwise
			// the owner's clan data from the location load. With neither, null drops any emblem
			// the flag showed.
			if (Game.IsOurNormalLocation() && Main.Instance.Session.ClanManager.IsPlayerInClan())
			{
				clanData = Main.Instance.Session.ClanManager.GetPlayerClan();
			}
			else if (Game.Instance.Location.Owner.ClanDataFromLocationLoad != null)
			{
				clanData = Game.Instance.Location.Owner.ClanDataFromLocationLoad;
			}

			this.UpdateClanFlag(clanData);
		}

		private void OnPlayerClanChanged(IClanDataFull clanData)
		{
			// Changes to the player's clan concern the player's own flag, so they are ignored
			// while another location is shown.
			if (Game.IsNotOurNormalLocation())
			{
				return;
			}

			this.UpdateClanFlag(clanData);
		}

	    private void OnPlayerLeavesOrEntersClan()
	    {
            if (Game.IsNotOurNormalLocation() || !this.IsClanFlagSelected())
            {
                return;
            }

            // Only leaving a clan is handled here. The flag falls back to item 1, which is saved
            // and then force-loaded, because ApplyItem does not change the shown view.
            if (!Main.Instance.Session.ClanManager.IsPlayerInClan())
            {
                this.ApplyItem(CustomizeCastleType.CUSTOMIZE_FLAG, 1);
                this.LoadItemView(CustomizeCastleType.CUSTOMIZE_FLAG, 1, true, null);
            }
        }

	    private bool IsClanFlagSelected()
	    {
	        // Reads the shown view rather than the applied item, so a previewed clan flag also
	        // counts.
	        int appliedItemId = this._data[CustomizeCastleType.CUSTOMIZE_FLAG].LoadedViewId;
            var flagSettings = DataHelper.CastleCustomize.GetCategoryItem(CustomizeCastleType.CUSTOMIZE_FLAG, appliedItemId, true);

	        return flagSettings.FlagType == CustomizeFlagType.CLAN_FLAG;
	    }

	    private void UpdateClanFlag(IClanData clanData)
	    {
	        if (!this.IsClanFlagSelected())
	        {
	            return;
	        }

            ClanInfo.Types.ClanEmblem emblem = clanData != null ? clanData.Emblem : null;

			// Skips when nothing changed, for example null to null or an equal emblem.
			if ((emblem == null && this._currentClanEmblem == null) || Equals(emblem, this._currentClanEmblem))
            {
                return;
            }

			this._currentClanEmblem = emblem;
            // Forced because the id is unchanged, and an unforced call with the same id returns
            // without reloading.
            this.LoadItemView(CustomizeCastleType.CUSTOMIZE_FLAG, this._data[CustomizeCastleType.CUSTOMIZE_FLAG].LoadedViewId, true, null);
        }

		public bool IsItemLocked(CustomizeCastleType category, int itemId)
		{
			CategoryData categoryData = this._data[category];
			
			// An item is locked only when it is neither unlocked nor free in the customization
			// settings.
			return !categoryData.IsItemUnlocked(itemId) && !DataHelper.CastleCustomize.IsItemFree(category, itemId);
		}

		public bool IsItemCurrent(CustomizeCastleType category, int itemId)
		{
			return this._data[category].AppliedItemId == itemId;
		}

		public int GetCurrentItemId(CustomizeCastleType category)
		{
			return this._data[category].AppliedItemId;
		}

		/// <summary>
		/// Reloads the saved item in each category whose shown view differs from it, discarding
		/// previews.
		/// </summary>
		public void RevertUnsavedChanges()
		{
			foreach (CustomizeCastleType customizeCastleType in this._data.Keys)
			{
				if (this._data[customizeCastleType].LoadedViewId != this._data[customizeCastleType].AppliedItemId)
				{
					this.LoadItemView(customizeCastleType, this._data[customizeCastleType].AppliedItemId);
				}
			}
		}

		public void LoadItemView(CustomizeCastleType category, int itemId, bool force = false, Action onLoaded = null)
		{
			// For the same id without force, nothing is reloaded and onLoaded runs immediately,
			// before this method returns.
			if (!force && this._data[category].LoadedViewId == itemId)
			{
				if (onLoaded != null)
				{
					onLoaded();
				}

				return;
			}

			// The id is recorded before loading, so it is kept even when the category has no
			// loader. In that case nothing loads and onLoaded is not called.
			this._data[category].LoadedViewId = itemId;
			ICustomizedItemLoader loader = this._data[category].Loader;

			// Each category's loader is made once and reused. A null from CreateLoader leaves it
			// null, so creation is tried again on the next load.
			if (loader == null)
			{
				loader = this.CreateLoader(category);
				this._data[category].Loader = loader;
			}

			loader?.Load(itemId, onLoaded);
		}

		private ICustomizedItemLoader CreateLoader(CustomizeCastleType category)
		{
			// Every loader is added as a component on the game object of the view settings, so all
			// of them live on that one object.
			LocationViewSettings settings = this._castleView.GetSettings();
			GameObject go = settings.gameObject;

			switch (category)
			{
				case CustomizeCastleType.CUSTOMIZE_FLAG:
					{
						var loader = go.AddComponent<CustomizeFlagLoader>();
						loader.Init(settings.GetCustomizeFlagSettings(), settings);
						return loader;
					}

				case CustomizeCastleType.CUSTOMIZE_WINDOWS:
					{
						var loader = go.AddComponent<CustomizeWindowsLoader>();
						loader.Init(this._castleView, settings._windowMaterial);
						return loader;
					}

				case CustomizeCastleType.CUSTOMIZE_BRIDGE:
					{
						var loader = go.AddComponent<CustomizeBridgeLoader>();
						loader.Init(this);
						return loader;
					}

				case CustomizeCastleType.CUSTOMIZE_WALLS:
					{
						var loader = go.AddComponent<CustomizeWallsLoader>();
						loader.Init(settings._wallsMaterial, this);
						return loader;
					}

				case CustomizeCastleType.CUSTOMIZE_ROOFTOP:
					{
						var loader = go.AddComponent<CustomizeRoofLoader>();
						loader.Init(settings._roofMaterial);
						return loader;
					}

				case CustomizeCastleType.CUSTOMIZE_BACKGROUND:
					{
						var loader = go.AddComponent<CustomizeBackgroundLoader>();
						loader.Init(this._castleView, this);
						return loader;
					}

				case CustomizeCastleType.CUSTOMIZE_WEATHER:
					{
						var loader = go.AddComponent<CustomizeWeatherLoader>();
						loader.Init(this._castleView.GetAmbientController(), this._castleView.GetLocationAudio(), true);
						return loader;
					}

				default:
					Logger.Error("No loader for customize type: " + category);
					return null;
			}
		}

		public void ApplyItem(CustomizeCastleType category, int itemId)
		{
			// Changes are accepted only on the player's own location; elsewhere the call is logged
			// and ignored.
			if (!Game.IsOurNormalLocation())
			{
				Logger.Error("Customize item management should be made from our location only");
				return;
			}

			CategoryData categoryData = this._data[category];
			if (this.IsItemLocked(category, itemId))
			{
				Logger.Error("Item for category " + category + " and id " + itemId + " is locked!");
				return;
			}

			// Only the saved id changes here; the shown view is left to LoadItemView.
			categoryData.AppliedItemId = itemId;
			global::Sh.ServerInteraction.Commands.CustomizeCastleCommands.SendApplyItem(category, itemId);

			this.ItemApplied?.Invoke(category, itemId);
		}

		public void UnlockItem(CustomizeCastleType category, int itemId, Action onSuccess)
		{
			if (!Game.IsOurNormalLocation())
			{
				Logger.Error("Customize item management should be made from our location only");
				return;
			}

			CategoryData data = this._data[category];
			if (!this.IsItemLocked(category, itemId))
			{
				Logger.Error("Item for category " + category + " and id " + itemId + " is already unlocked");
				return;
			}

			// An item with no price cannot be bought, so the call stops with an error.
			Resources itemPrice = DataHelper.CastleCustomize.GetItemPrice(category, itemId);
			if (itemPrice == null)
			{
				Logger.Error(string.Format("Item {0} in category {1} has no price to unlock", itemId, category));
				return;
			}

			var dialog   = Main.Instance.GuiManager.ShowDialog<BuyForResourceDialog>();
			// The dialog offers only the first resource type and amount of the price.
			dialog.InitBuyForResource(Localization.Get("LID.CustomizeCastle.Purchase.Title"),
			                   Localization.Get("LID.CustomizeCastle.Purchase.Desc"),
			                   itemPrice.ValuesList[0].Type,
			                   itemPrice.ValuesList[0].Value,
			                   delegate
			                   {
				                   // On confirm, the full price is deducted locally, and the item
				                   // is marked unlocked and set as applied. The unlock command is
				                   // then sent, with no apply command or ItemApplied event; cancel
				                   // does nothing.
				                   Game.Instance.Location.OurResources.DeltaResources(ResourcesCollection.CreateFromData(itemPrice).Invert());

				                   data.SetItemUnlocked(itemId);
				                   data.AppliedItemId = itemId;
				                   global::Sh.ServerInteraction.Commands.CustomizeCastleCommands.SendUnlockItem(category, itemId);

				                   if (onSuccess != null)
				                   {
					                   onSuccess();
				                   }
			                   },
			                   () => {},
			                   () => true);
		}

		public void SetItemUnlocked(CustomizeCastleType category, int itemId)
		{
			// Marks the item unlocked locally only; no server command is sent.
			this._data[category].SetItemUnlocked(itemId);
		}

		public bool IsLoadingComplete()
		{
			// False until every category has a loader that reports Loaded, so a category without a
			// loader keeps this false.
			return this._data.All(ci => ci.Value.Loader != null && ci.Value.Loader.Loaded);
		}

		public void DispatchBridgeLoaded(int itemId)
		{
			this.BridgeLoaded?.Invoke(itemId);
		}

		public void DispatchBackgroundLoaded(int itemId)
		{
			this.BackgroundLoaded?.Invoke(itemId);
		}

		public void DispatchWallsLoaded(int itemId)
		{
			this.WallsLoaded?.Invoke(itemId);
		}

		/// <summary>
		/// Returns the shown id, which may be a preview rather than the saved item, as does
		/// GetBridgeId.
		/// </summary>
		public int GetBackgroundId()
		{
			return this._data[CustomizeCastleType.CUSTOMIZE_BACKGROUND].LoadedViewId;
		}

		public int GetBridgeId()
		{
			return this._data[CustomizeCastleType.CUSTOMIZE_BRIDGE].LoadedViewId;
		}

		public Texture GetWallsTexture()
		{
			// If the walls loader does not exist yet, the cast yields null and the call throws.
			return ((CustomizeWallsLoader)this._data[CustomizeCastleType.CUSTOMIZE_WALLS].Loader).GetLoadedTexture();
		}

		public CustomizeCastleDialog ShowUi()
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<CustomizeCastleDialog>();
			dialog.Init();

			// Each opening of the dialog is reported as a CUSTOMIZE_OPENED statistic.
			StatisticsCommands.SendCommonStatistics(ClientStatisticsType.CUSTOMIZE_OPENED);

			return dialog;
		}

		public bool IsCustomizeAvailable()
		{
			// Same conditions as CheckCustomizeAvailability but without messages. For example,
			// grade 2 against a minimum of 3 returns false.
			return !GameSettings.DisableCastleCustomizations && Game.Instance.Location.Rooms.GetThroneRoomGrade() >= DataHelper.CastleCustomize.MinThroneRoomGrade;
		}

		public bool CheckCustomizeAvailability()
		{
			// The disabled setting is checked before the grade, so when both fail only the
			// disabled message is shown.
			if (GameSettings.DisableCastleCustomizations)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CustomizeCastle.Disabled"));
				return false;
			}

			if (Game.Instance.Location.Rooms.GetThroneRoomGrade() < DataHelper.CastleCustomize.MinThroneRoomGrade)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Rooms.ThroneRoomLevelNeed", DataHelper.CastleCustomize.MinThroneRoomGrade));
				return false;
			}
			return true;
		}
	}
}
