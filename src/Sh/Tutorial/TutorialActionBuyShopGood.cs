/*
 * Guides the player through buying one configured shop good during a tutorial by moving a pointer
 * arrow from the shop button to the category tab, then to the good, then to the room placeholder.
 * The constructor reads the step from the action's extension. OnStart subscribes to dialog, tab
 * and location-state events, and OnStop removes those handlers. Each event handler sets
 * _showArrowState and then redraws the arrow through UpdateTutorialArrow. The step completes when
 * a BUY_ROOM request for the good passes through OnPrepareTutorialDependedGameRequest, and fails
 * on a missing good, an unexpected dialog or state, or a stray tap.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

using Sh.Settings;
using Sh.Utils;
using Sh.UnityUI;
using Sh.ServerInteraction;
using Sh.LocationState;
using Log = Sh.Utils.Log;

namespace Sh.Tutorial
{
	public class TutorialActionBuyShopGood : BaseTutorialAction
	{
		/// <summary>
		/// Which element the arrow points at; events can move it backwards too, as hiding the shop
		/// dialog returns it to the shop button.
		/// </summary>
		enum ShowArrowState
		{
			ShowArrowOnShopButton,
			ShowArrowOnCategory,
			ShowArrowOnShopGood,
			ShowArrowOnBuildPlace
		}

		readonly TutorialBuyShopGood _buyShopGood;
		readonly IShopGoodEntity _shopGood;
		bool _buyComplete;
		bool _isFailed;

		ShowArrowState _showArrowState;

		public TutorialActionBuyShopGood(TutorialAction action)
		{
			_buyShopGood = action.GetExtension<TutorialBuyShopGood>(TutorialBuyShopGood.Ext);

			// The good is searched by id only inside the configured category of the normal shop;
			// if nothing matches, FirstOrDefault gives null and the step is marked failed below.
			_shopGood = ShopManager.GetShop<NormalShop>().GetSortedGoodsFromCategory(_buyShopGood.CategoryType).FirstOrDefault(element => element.GetId().AsInt() == _buyShopGood.ShopGoodId);

			if(_shopGood == null)
			{
				Log.Logger.WarningFormat("shop good not exists {0} {1}", _buyShopGood.CategoryType, _buyShopGood.ShopGoodId);
				_buyComplete = false;
				_isFailed = true;
			}

			// With skipping allowed, a missing or unbuyable good makes the step complete before it
			// starts; a missing good still leaves _isFailed true as well.
			if(_buyShopGood.HasSkipfNotAvailable && _buyShopGood.SkipfNotAvailable)
			{
				_buyComplete = _shopGood == null || !_shopGood.CanBuy();
			}
		}

		string GetShopButtonName() 
		{
			return "ButtonShop";
		}

		string GetCategoryName()
		{
			return "ShopCategory_" + _buyShopGood.CategoryType;
		}
		
		string GetShopGoodName()
		{
			return GetTutorialShopGoodObjectName(_buyShopGood.CategoryType, _buyShopGood.ShopGoodId);
		}
				
		/// <summary>
		/// Public so the shop UI can name its good objects the same way, e.g. id 12 gives
		/// "ShopGood_" + the category's enum text + "_12", which OnInput compares against tapped
		/// objects.
		/// </summary>
		public static string GetTutorialShopGoodObjectName(CategoryType category, int id)
		{
			return "ShopGood_" + category + "_" + id;
		}

		string GetRoomPlaceholderName()
		{
			return "RoomPlaceholder_0";
		}

		/// <summary>
		/// Input is disabled first and then exactly one element is re-allowed, so each call
		/// replaces the previous whitelist; nothing is redrawn once the purchase is complete.
		/// </summary>
		void UpdateTutorialArrow()
		{
			if(IsComplete())
			{
				return;
			}

			DisableInput();

			switch(_showArrowState)
			{
				case ShowArrowState.ShowArrowOnShopButton:
				AllowUiElements(new List<string>{GetShopButtonName()});
				ShowArrowOnUiElement(GetShopButtonName(), ArrowOrientation.DOWN);
				break;
				case ShowArrowState.ShowArrowOnCategory:
				AllowUiElements(new List<string>{GetCategoryName()});
				ShowArrowOnUiElement(GetCategoryName(), ArrowOrientation.DOWN);
				break;
				case ShowArrowState.ShowArrowOnShopGood:
				AllowUiElements(new List<string>{GetShopGoodName()});
				ShowArrowOnUiElement(GetShopGoodName(), ArrowOrientation.DOWN);
				break;
				case ShowArrowState.ShowArrowOnBuildPlace:
				AllowLocationElements(new List<string>{GetRoomPlaceholderName()});
				ShowArrowOnLocationElement(GetRoomPlaceholderName(), ArrowOrientation.DOWN);
				
				// The placeholder is looked up in the scene only to move the camera; if it is not
				// found, only the arrow is shown.
				GameObject roomPlaceholder = GameObject.Find(GetRoomPlaceholderName());
				
				if(roomPlaceholder != null)
				{
					Game.Instance.CameraNavigator.TweenTo(roomPlaceholder.transform.position, 8.0f);
				}
				break;
				default:
				Log.Logger.Error("invalid state!");
				break;
			}
		}

		protected override void OnStart()
		{
			ILocationState state = Game.Instance.Location.StateManager.GetState();

			MainStateShop shopState = state as MainStateShop;

			// When the shop is already open at start, the arrow begins at the category;
			// OnShopCategoryChanged moves it on to the good if the open category already matches.
			if(shopState != null)
			{
				_showArrowState = ShowArrowState.ShowArrowOnCategory;

				if(shopState.HasCurrentCategory())
				{
					OnShopCategoryChanged(shopState.GetCurrentCategory());
				}
			}

			UpdateTutorialArrow();

			// A dialog already open at start raises no OnShowDialog, so its tab event is hooked
			// here directly.
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<ShopDialog>((shopDialog) => {
				shopDialog.OnTabChanged += OnTabChanged;
			});

			GetGuiManager().OnShowDialog += OnShowDialog;
			GetGuiManager().OnHideDialog += OnHideDialog;

			Game.Instance.Location.StateManager.OnStateChanged += OnStateChanged;
		}

		protected override void OnStop()
		{
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<ShopDialog>((shopDialog) => {
				shopDialog.OnTabChanged -= OnTabChanged;
			});

			GetGuiManager().OnShowDialog -= OnShowDialog;
			GetGuiManager().OnHideDialog -= OnHideDialog;

			Game.Instance.Location.StateManager.OnStateChanged -= OnStateChanged;

			DisableInput();
		}

		public override void OnInput(GameObject ui)
		{
			// A tap on the good counts as a miss when the good is missing or cannot be bought.
			bool uiMatch = ui != null && 
				(
					ui.name == GetShopButtonName() ||
					ui.name == GetCategoryName() ||
					ui.name == GetShopGoodName()
				) &&
				!(ui.name == GetShopGoodName() && (_shopGood == null || !_shopGood.CanBuy()));

			if(!uiMatch)
			{
				Main.Instance.StartCoroutine(FailNextFrame());
			}
		}

		/// <summary>
		/// Waiting one frame lets the location state reflect the tap; a selected grade-1 room under
		/// construction is accepted, and this assignment can also reset an earlier failure to
		/// false.
		/// </summary>
		IEnumerator FailNextFrame()
		{
			yield return null;

			if(!Game.LocationExists())
			{
				yield break;
			}

			MainStateSelectedRoom roomState = Game.Instance.Location.GetState() as MainStateSelectedRoom;

			_isFailed = roomState == null || roomState.GetSelectedRoom() == null|| !(roomState.GetSelectedRoom().Room.Grade == 1 && roomState.GetSelectedRoom().IsUnderConstruction());
		}

		public override void OnPrepareTutorialDependedGameRequest(GameRequest request)
		{
			if(request.GetRequestType() == BaseRequest.Types.Type.BUY_ROOM)
			{
				TutorialDependedGameRequest<BuyRoomRequest> buyRoomRequest = (TutorialDependedGameRequest<BuyRoomRequest>)request;
				BuyRoomRequest roomRequest = buyRoomRequest.GetRequestData().GetExtension(BuyRoomRequest.Cmd);

				// Only the configured good completes the step; the request is flushed only when no
				// tutorial is running.
				if(roomRequest.ShopGoodId == _buyShopGood.ShopGoodId)
				{
					_buyComplete = true;
					request.SetFlushing(!Main.Instance.Session.Tutorial.IsUnderAnyTutorial());
				}
			}
		}

		void OnShowDialog(BaseDialog dialog)
		{
			if(dialog is ShopDialog)
			{
				ShopDialog shopDialog = dialog as ShopDialog;
				shopDialog.OnTabChanged += OnTabChanged;

				if(shopDialog.GetCurrentTab().CategoryType == _buyShopGood.CategoryType)
				{
					_showArrowState = ShowArrowState.ShowArrowOnShopGood;
					shopDialog.ScrollTo(_shopGood);
				}
				else
				{
					_showArrowState = ShowArrowState.ShowArrowOnCategory;
				}

				_tutorialView.HideNpcFromTutorialAction();
			}
			else
			{
				// Any dialog other than the shop fails the step.
				_isFailed = true;
			}

			UpdateTutorialArrow();
		}

		void OnHideDialog(BaseDialog dialog)
		{
			if(dialog is ShopDialog)
			{
				ShopDialog shopDialog = dialog as ShopDialog;
				shopDialog.OnTabChanged -= OnTabChanged;

				// Closing the shop sends the arrow back to the shop button; hiding other dialogs
				// only redraws it.
				_showArrowState = ShowArrowState.ShowArrowOnShopButton;
			}

			UpdateTutorialArrow();
		}

		void OnTabChanged(ShopCategoryTab tab)
		{
			OnShopCategoryChanged(tab.CategoryType);
			UpdateTutorialArrow();
		}

		void OnShopCategoryChanged(CategoryType category)
		{
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<ShopDialog>((shopDialog) => {

				if(category == _buyShopGood.CategoryType)
				{
					_showArrowState = ShowArrowState.ShowArrowOnShopGood;
					shopDialog.ScrollTo(_shopGood);
				}
				else
				{
					_showArrowState = ShowArrowState.ShowArrowOnCategory;
				}
			});
		}

		void OnStateChanged(ILocationState currentState)
		{
			MainStatePurchaseRoom roomState = currentState as MainStatePurchaseRoom;

			if(roomState != null)
			{
				_showArrowState = ShowArrowState.ShowArrowOnBuildPlace;
			}
			else if(!(currentState is MainStateShop) && !_buyComplete)
			{
				_isFailed = true;
			}

			UpdateTutorialArrow();
		}

		public override bool IsComplete()
		{
			return _buyComplete;
		}

		public override bool IsFailed()
		{
			return _isFailed;
		}
	}
}
