/*
 * Ties a festival's shop content to the session's shop. StartFestivalContent finds or creates the
 * festival shop from the configured ShopId and keeps the festival end time. BindAfterInit then
 * shows the shop as an extra offer, or hands it to collection providers, depending on its visual
 * type. EndFestivalContent removes that offer binding. While the player is in their own normal
 * location, finishing a throne room asks the server for fresh SHOP state, which later arrives
 * through UpdateFromState.
 */
using System;
using System.Linq;
using JetBrains.Annotations;
using Sh.Collections;
using Sh.CommanderPath;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Festivals
{
	public class FestivalContentShopProvider : IFestivalContentProvider
	{
		/// <summary>
		/// Festival end time from StartFestivalContent; it is passed both to the shop state and to
		/// the offer wrapper.
		/// </summary>
		private int _endTime;
		private IFestivalShop _festivalShop;
		//not null if visualType == LIKE_OFFER
		private FestivalShopLikeOffer _offerWrapper;
		private int _festivalId;
		private bool _expired;

		public FestivalContentShopProvider()
		{
		}

		public void StartFestivalContent(FestivalContent festivalContent, int festivalId, int startTime, int endTime)
		{
			// Room events are only hooked in the player's own normal location;
			// OnBeforeLocationDestroyed removes the handler under the same check before the
			// location goes away.
			if (Game.IsOurNormalLocation())
			{
				Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnRoomConstructionComplete;
			}
			AfterLocationLoadedCommands.Instance.BeforeLocationDestruction += OnBeforeLocationDestroyed;

			_festivalId = festivalId;

			var shopSettings = festivalContent.GetExtension(ShopFestivalContent.Ext);
			_festivalShop = Main.Instance.Session.ShopManager.GetOrCreateFestivalShop(shopSettings.ShopId);
			_endTime = endTime;
		}

		public void SwitchOffByTime(FestivalContent data, int festivalId)
		{
			Logger.Error("FestivalContentShopProvider.SwitchOffByTime not supported");
		}

		public void EndFestivalContent(FestivalContent festivalContent, int festivalId)
		{
			// Only a LIKE_OFFER shop was registered as an additional offer in BindAfterInit, so
			// only that case is removed here.
			if (_festivalShop.VisualSettings != null && _festivalShop.VisualSettingsType == FestivalShopVisual.Types.Type.LIKE_OFFER)
			{
				if (_offerWrapper == null)
					Logger.Error("can't find offer wrapper for festival shop from festival id " + festivalId);

				Main.Instance.Session.Offers.RemoveAdditionalOffersContent(_offerWrapper);
			}

			_festivalShop.OnChanged.Call();
		}

		public void UpdateGameTime()
		{
		}

		public bool ContentApplicableFor(FestivalContentState state)
		{
			var shopState = state.GetExtension(FestivalShopContentState.Ext);
			if (shopState == null)
				return false;
			// Matches by shop id, so among a festival's content states only the one for this
			// provider's shop applies; a state without the shop extension is rejected.
			return shopState.ShopId == _festivalShop.Id;
		}

		public void UpdateFromState(FestivalContentState state, FestivalContent data, int festivalId)
		{
			FestivalShopContentState festivalContentState = state.GetExtension(FestivalShopContentState.Ext);
			// The server state is applied together with the festival end time, the same value the
			// offer wrapper receives.
			_festivalShop.SetState(festivalContentState, _endTime);
		}

		public void BindAfterInit(FestivalContent festivalContent, IFestivalContentBinderContext context, int festivalId)
		{
			switch (_festivalShop.VisualSettingsType)
			{
				case FestivalShopVisual.Types.Type.LIKE_OFFER:
				{
					// The wrapper is kept in a field so EndFestivalContent can remove the same
					// object it registered.
					_offerWrapper = new FestivalShopLikeOffer(_festivalShop, _endTime);
					Main.Instance.Session.Offers.SetAdditionalOffersContent(_offerWrapper);
					break;
				}
				// These visual types need no binding at this stage.
				case FestivalShopVisual.Types.Type.COMMANDER_PATH:
				case FestivalShopVisual.Types.Type.MERCHANT:
					break;
				case FestivalShopVisual.Types.Type.COLLECTION:
				{
					// Every collection provider of this festival receives this shop together with
					// its own content data.
					var collectionsWithSettings = context.GetContentProviders<CollectionsFestivalContentProvider>(FestivalContentType.COLLECTION);
					foreach (var provider in collectionsWithSettings)
						provider.Key.SetShop(provider.Value, _festivalShop);
					break;
				}
				default:
					Logger.Error("unknown festivalShopVisualType " + _festivalShop.VisualSettingsType);
					break;
			}
		}

		public void AfterFestivalInited(FestivalContent festivalContent, IFestivalContentBinderContext context)
		{
		}

		private void OnBeforeLocationDestroyed()
		{
			if (Game.IsOurNormalLocation())
			{
				Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnRoomConstructionComplete;
			}
		}

		/// <summary>
		/// Requests the shop content state when a throne room has been built
		/// </summary>
		private void OnRoomConstructionComplete(RoomBase room)
		{
			// Merchant shops never request a state refresh on room construction.
			if (_festivalShop.VisualSettingsType == FestivalShopVisual.Types.Type.MERCHANT)
				return;
			
			if (room.Room.Type != Room.Types.Type.THRONE)
				return;
			
			// Only a positive festival id is sent. The reply comes back through
			// FestivalManager.ProcessFestivalContentState and
			// FestivalEntry.UpdateContentStateFromServer.
			if (_festivalId > 0)
				FestivalsCommands.RequestContentState(_festivalId, FestivalContentType.SHOP);
		}
	}
}
