/*
 * Sells packs of a commander path's shop resource. It shows progress bars for that resource and
 * for diamonds, plus a list of ways to obtain it. Init(commanderPathId) must run first: it looks
 * up the controller, builds one CurrencyShopItem per configured pack, and subscribes to
 * festival-finished, ad-change and resource-change events, which OnDestroy removes. A click goes
 * through OnSlotClick: a finished event shows a message, the advertisement pack starts an ad, and
 * any other pack is checked for affordability, sent to the server, and applied to local resources
 * at once without waiting for the response.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.CommanderPath;
using Sh.Checkers;
using Sh.Festivals;
using Sh.LocationState;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.CurrencyShopFestivalContent.Types;
using Sh.UnityUI.Dialogs.Collections;
using Sh.UnityUI.ProgressBars;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI {
	public class CurrencyShopDialog : BaseDialog {
		#region SerializeFields

		[SerializeField] private GameObject _shopItemPrefab;
		[SerializeField] private RectTransform _container;
		[SerializeField] private Image _shopResourceIcon;
		[SerializeField] private ResourceProgressBar _diamondsProgress;
		[SerializeField] private ResourceProgressBar _eventResourceProgress;
		[SerializeField] private Text _howToGetTitle;
		[SerializeField] private CollectionCardHowToGetBlock _howToGetPrefab;
		[SerializeField] private RectTransform _howToGetHolder;

		#endregion
		#region PrivateFields
		
		/// <summary>
		/// Holds one item per pack, in the order of the settings' Packs. Items are looked up here
		/// by pack id.
		/// </summary>
		private readonly List<CurrencyShopItem> _items = new List<CurrencyShopItem>();
		private CurrencyShopSettings _currencyShopSettings;
		private CommanderPathController _controller;
		private FestivalAdController _adController;
		private int _clickSlotId;

		#endregion
		#region Methods
		
		public void Init(int commanderPathId) {
			_controller = Main.Instance.Session.CommanderPaths.GetCommanderPath(commanderPathId);
			_controller.FestivalFinished += SetDisabled;
			_currencyShopSettings = _controller.ShopSettings;
			// Items are appended to _items and placed under _container in pack order.
			foreach (ResourcesPack item in _currencyShopSettings.Packs) {
				GameObject go = Instantiate(_shopItemPrefab, _container);
				CurrencyShopItem comp = go.GetComponent<CurrencyShopItem>();
				comp.Init(item, _currencyShopSettings.ShopResourceType, OnSlotClick);
				_items.Add(comp);
			}

			_adController = _controller.AdController;
			_adController.OnChanged += RefreshAdContent;

			// This subscription is removed in OnDestroy only while Game.LocationExists reports a
			// location.
			Game.Instance.Location.OurResources.OnResourceChanged += OnResourcesChanged;
			_shopResourceIcon.sprite = Main.Instance.SpriteStorages.ResourceIcons
				.GetStorageResourceSprite(_currencyShopSettings.ShopResourceType);
			
			RefreshResources();
			RefreshAdContent();
			
			InitDropView(commanderPathId);
		}

		private void InitDropView(int commanderPathId) {
			_howToGetTitle.text = Localization.Get("LID.CommanderPath.ResourcesPackShop.Description.Title");
			// DetachChildren unparents any existing rows before new ones are added. With null
			// settings, the error is logged after this, so the title is set but the holder stays
			// empty.
			_howToGetHolder.DetachChildren();
			var settings = DataHelper.CommanderPath.GetCommanderPathSettings(commanderPathId);
			if (settings == null) {
				Logger.Error($"CurrencyShopDialog.InitDropView: settings == null");
				return;
			}
			foreach (var clientDropSourceView in settings.DropViewList) {
				// Each row is instantiated without keeping world position, then activated and
				// given a local scale of one.
				var item = Instantiate(_howToGetPrefab, _howToGetHolder, false);
				item.gameObject.SetActive(true);
				item.transform.localScale = Vector3.one;
				item.SetIcon(clientDropSourceView.Icon);
				item.SetText(Localization.Get(clientDropSourceView.Caption));
			}
		}

		private void RefreshAdContent() {
			// Ad state is drawn only after the ad controller reports Initialized; later changes
			// arrive through OnChanged.
			if (_adController.Initialized) {
				RefreshADButton();
			}
		}

		private void RefreshADButton() {
			// Only the first pack flagged as an advertisement is handled. If there is none, or no
			// item has its id, nothing changes.
			ResourcesPack packData = _currencyShopSettings.Packs.Find(s => s.HasIsAdvertisement && s.IsAdvertisement);
			if (packData == null) {
				return;
			}

			CurrencyShopItem item = _items.Find(i => i.Id == packData.Id);
			if (item == null) {
				return;
			}

			// adActive is true when ads are disabled, cannot show yet, or are locked, and a true
			// value grays the item.
			bool adActive = !_adController.AdsEnabled || !_adController.CanShow || _adController.IsLocked;
			item.SetGray(adActive);
			item.SetAdvertisementValue(_controller.AdController.RewardValue);

			// While ads are enabled but cannot show, the remaining wait is shown and
			// RefreshAdContent is scheduled again after that many seconds. For example,
			// TimeToCanWatch 30 re-checks after 30 seconds. Otherwise a zero time restores the
			// play icon.
			if (_adController.AdsEnabled && !_adController.CanShow) {
				int leftTime = _adController.TimeToCanWatch;
				item.SetWaitingAdvertTime(leftTime);
				Invoke(nameof(RefreshAdContent), leftTime);
			}
			else {
				item.SetWaitingAdvertTime(0);
			}
		}

		private void OnSlotClick(int slotId) {
			_clickSlotId = slotId;
			ResourcesPack packData = _currencyShopSettings.Packs.Find(s => s.Id == _clickSlotId);
			if (packData == null) {
				return;
			}

			// A finished event is checked after the pack lookup, so an unknown slot id returns
			// silently even then.
			if (_controller.IsFinished) {
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CommanderPath.EventComplete"));
				return;
			}

			if (packData.HasIsAdvertisement && packData.IsAdvertisement) {
				OnAdButtonClicked();
				return;
			}

			List<CostAndRewardPerThrone> list = packData.CostAndRewardList.ToList();
			// The cost entry is chosen for the current throne room grade; GetCosts falls back to
			// the first entry.
			CostAndRewardPerThrone costPerThrone =
					CurrencyShopItem.GetCosts(list, Game.Instance.Location.Rooms.GetThroneRoomGrade());
			ResourcesCollection resourses = new ResourcesCollection(costPerThrone.Price);
			CheckerCase caseback =
					CheckerCaseFactory.CreateForHasEnoughResources(resourses, null);
			// Stops here when the resource check fails.
			if (!ComplexChecker.CheckAndShowDialog(caseback, delegate { return; })) {
				return;
			}

			ExtendedGameRequest<BuyFestivalResourcesPackRequest> request =
					new ExtendedGameRequest<BuyFestivalResourcesPackRequest>(
							BaseRequest.Types.Type.BUY_FESTIVAL_RESOURCES_PACK, BuyFestivalResourcesPackRequest.Cmd,
							new BuyFestivalResourcesPackRequest(_controller.CommanderPathId, slotId)
					);
			request.SetAnyResponseCompleteDelegate(OnSuccess, OnError);
			ServerConnector.Instance.Send(request);
			// Local resources change right after sending. Diamonds drop by the first price value
			// and the shop resource rises by Value. For example, price 50 and Value 200 give -50
			// diamonds and +200 of the shop resource.
			int count = costPerThrone.Value;
			int price = costPerThrone.Price.ValuesList[0].Value;
			Game.Instance.Location.OurResources.DeltaResources(ResourceType.DIAMOND, -price);
			Game.Instance.Location.OurResources.DeltaResources(_currencyShopSettings.ShopResourceType, count);
			Main.Instance.GuiManager.ShowMessage(Localization.Get(_currencyShopSettings.PurchaseLid, count));
		}

		private void OnSuccess(BaseResponse response) {
			
		}

		/// <summary>
		/// Only logs; the local resource changes made in OnSlotClick stay as they are.
		/// </summary>
		private void OnError(string strError) {
			Logger.Error($"CurrencyShopDialog: error : {strError}");
		}

		public void OnAdButtonClicked() {
			// The dialog hides only when the ad controller actually starts a watch.
			if (_adController.TryStartWatchWithMessages()) {
				Hide(false);
			}
		}

		private void OnDestroy() {
			if (Game.LocationExists()) {
				Game.Instance.Location.OurResources.OnResourceChanged -= OnResourcesChanged;
			}

			if (_adController != null) {
				_adController.OnChanged -= RefreshAdContent;
			}

			if (_controller != null) {
				_controller.FestivalFinished -= SetDisabled;
			}
		}

		/// <summary>
		/// Grays every item but leaves its buttons clickable; OnSlotClick still refuses purchases
		/// through IsFinished.
		/// </summary>
		private void SetDisabled() {
			foreach (CurrencyShopItem item in _items) {
				item.SetGray(true);	
			}
		}

		/// <summary>
		/// Only the shop resource and diamonds are redrawn, each animated from zero to the new
		/// count over 1.5. Other resource types are ignored.
		/// </summary>
		private void OnResourcesChanged(ResourceType resource) {
			if (resource == _currencyShopSettings.ShopResourceType) {
				int resourceCount = Game.Instance.Location.OurResources.Current.Opt(_currencyShopSettings.ShopResourceType, 0);
				_eventResourceProgress.SetProgressAnimated(0, resourceCount, 1.5f);
			}

			if (resource == ResourceType.DIAMOND) {
				int diamondsCount = Game.Instance.Location.OurResources.Current.Opt(ResourceType.DIAMOND, 0);
				_diamondsProgress.SetProgressAnimated(0, diamondsCount, 1.5f);
			}
		}

		/// <summary>
		/// Sets both bars instantly, without animation, for the initial state.
		/// </summary>
		private void RefreshResources() {
			int resourceCount = Game.Instance.Location.OurResources.Current.Opt(_currencyShopSettings.ShopResourceType, 0);
			_eventResourceProgress.SetProgress(0, resourceCount);
			int diamondsCount = Game.Instance.Location.OurResources.Current.Opt(ResourceType.DIAMOND, 0);
			_diamondsProgress.SetProgress(0, diamondsCount);
		}

		public void OnBuyDiamondsButtonClick() {
			// All active dialogs close before the location switches to the shop's diamond
			// category.
			Main.Instance.GuiManager.CloseActiveDialogs();
			Game.Instance.Location.SetState(new MainStateShop(CategoryType.DIAMOND_CATEGORY));
		}
		
		#endregion
	}
}
