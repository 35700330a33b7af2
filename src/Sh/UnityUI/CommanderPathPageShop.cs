/*
 * Lists a festival shop's non-empty categories in a lazily built scroll list, with a resources
 * panel and a close button. Init finds the festival shop id from the controller's FestivalId for
 * the commander-path shop type. It then gets or creates that shop, registers RefreshShop in the
 * shop's OnChanged list, and draws once. OnDestroy removes that registration. Each refresh hands
 * the scroll a new set of factory methods, so category views are created only when the scroll
 * invokes them.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.CommanderPath;
using Sh.Settings;
using Sh.Shop;
using Sh.UnityUI.Portal;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Sh.UnityUI {
	public class CommanderPathPageShop : SlidingDialogPage {
		#region SerializeFields

		[SerializeField] private Button _closeShopButton;
		[SerializeField] private CommanderPathResourcesPanel _resourcesPanel;
		[SerializeField] private LazyScrollRect _categoriesScroll;
		[SerializeField] private PortalShopGoodsCategoryContent _categoryPrefab;

		#endregion
		#region PrivateFields

		private CommanderPathController _commanderPathController;
		private IFestivalShop _shop;

		#endregion
		#region Methods
		
		/// <summary>
		/// Assigning a new click event replaces every listener already on the close button,
		/// including ones from the inspector or an earlier Init, with the single callback passed
		/// in.
		/// </summary>
		public void Init(CommanderPathController commanderPath, System.Action onCloseShopCallback) {
			_commanderPathController = commanderPath;
			_resourcesPanel.Init(_commanderPathController);
			int festivalId = DataHelper.Festivals.GetFestivalShopId(_commanderPathController.FestivalId, FestivalShopVisual.Types.Type.COMMANDER_PATH);
			_shop = Main.Instance.Session.ShopManager.GetOrCreateFestivalShop(festivalId);
			
			_shop.OnChanged.Add(RefreshShop);
			RefreshShop();

			Button.ButtonClickedEvent buttonClickedEvent = new Button.ButtonClickedEvent();
			buttonClickedEvent.AddListener(new UnityAction(onCloseShopCallback.Invoke));
			_closeShopButton.onClick = buttonClickedEvent;
		}
		
		private void RefreshShop() {
			// A refresh rebuilds the factory methods from the current shop data and scrolls back to the top.
			_categoriesScroll.SetFactoryMethods(GetFactoryMethods());
			_categoriesScroll.ScrollToIndex(0);
		}
		
		private PortalShopGoodsCategoryContent CreateCategoryView(AdditionalShopCategoryWrapper data) {
			PortalShopGoodsCategoryContent categoryView = Instantiate(_categoryPrefab);
			categoryView.Init(data);
			return categoryView;
		}

		/// <summary>
		/// Produces one factory per non-empty category. When the shop has no wrapper yet, the list
		/// is empty and the scroll shows nothing. Each factory closes over its category. When
		/// invoked, it creates the view and passes it the shop's wait-for-update state and the
		/// replaceable-goods check.
		/// </summary>
		private IEnumerable<LazyScrollRect.InstantiateAndInitElement> GetFactoryMethods() {
			AdditionalShopWrapper shopData = _shop.GetShopWrapper();
			return shopData != null 
				? shopData.GetNotEmptyCategoriesList().Select(category => new LazyScrollRect.InstantiateAndInitElement(() => {
					PortalShopGoodsCategoryContent view = CreateCategoryView(category);
					view.WaitForUpdate(_shop.IsWaitForUpdate, _shop.ReplaceableGoods.IsReplaceableShopGood);
					return view;
				})) 
				: new List<LazyScrollRect.InstantiateAndInitElement>();
		}
		
		#endregion
		#region SlidingDialogPage methods

		/// <summary>
		/// Returns the localization id itself, picked by whether the controller reports the shop as
		/// available.
		/// </summary>
		public override string GetCaption() {
			return _commanderPathController.IsShopAvailable()
					? "LID.CommanderPathDialog.Shop.Title.Available"
					: "LID.CommanderPathDialog.Shop.Title.NotAvailable";
		}

		public override bool HasInfoButton() {
			return true;
		}

		/// <summary>
		/// The tooltip points up from the info button's transform position and uses the
		/// controller's info tooltip text.
		/// </summary>
		public override void HandleInfoButton(GameObject buttonObject) {
			SimpleTooltip tooltip =
					Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(
							gameObject.GetComponentInParent<GuiBase>(), buttonObject.transform.position);
			tooltip.Init(Localization.Get(_commanderPathController.GetInfoTooltipLid()), SimpleTooltip.ArrowPointing.Up, SimpleTooltip.Background.Gray);
		}

		public override bool HasBackButton() {
			return false;
		}

		public override void HandleBackButton() {
		}
		
		private void OnDestroy() {
			// The null check covers a page destroyed before Init subscribed to the shop.
			if (_shop != null) {
				_shop.OnChanged.Remove(RefreshShop);
			}
		}

		#endregion
	}
}
