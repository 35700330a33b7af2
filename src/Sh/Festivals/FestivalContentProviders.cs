using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using ResourcesPack = Sh.Settings.CurrencyShopFestivalContent.Types.ResourcesPack;

namespace Sh.Festivals
{
	/// <summary>
	/// A festival content's provider with its settings: switches it off before the festival ends
	/// when the settings ask for it, and routes server states and ad notifications to it.
	/// </summary>
	public class FestivalContentProviderWithData
	{
		private readonly IFestivalContentProvider _provider;
		private readonly FestivalContent _content;
		private readonly int _endTime;
		private readonly int _festivalId;
		private bool _switchedOff;

		public FestivalContentProviderWithData(IFestivalContentProvider provider, FestivalContent content, int endTime, int festivalId)
		{
			_provider = provider;
			_content = content;
			_endTime = endTime;
			_festivalId = festivalId;
		}

		public FestivalContentType GetContentType()
		{
			return _content.Type;
		}

		public TExtension GetDataExtension<TExtension>(GeneratedExtensionLite<FestivalContent, TExtension> extension)
		{
			return _content.GetExtension(extension);
		}

		/// <summary>
		/// The key is null when the provider is not a T.
		/// </summary>
		public KeyValuePair<T, FestivalContent> GetContentProviderAndData<T>() where T : class, IFestivalContentProvider
		{
			return new KeyValuePair<T, FestivalContent>(_provider as T, _content);
		}

		public void CheckSwitchOff()
		{
			if (_switchedOff || _content.SwitchOffSecondsFromEnd <= 0)
			{
				return;
			}
			if (GameTime.ServerTime >= _endTime - _content.SwitchOffSecondsFromEnd)
			{
				_switchedOff = true;
				_provider.SwitchOffByTime(_content, _festivalId);
			}
		}

		public void TryUpdateFromState(FestivalContentState state)
		{
			if (_provider.ContentApplicableFor(state))
			{
				_provider.UpdateFromState(state, _content, _festivalId);
			}
		}

		public void BindAfterInit(IFestivalContentBinderContext context)
		{
			_provider.BindAfterInit(_content, context, _festivalId);
		}

		public void AfterFestivalInited(IFestivalContentBinderContext context)
		{
			_provider.AfterFestivalInited(_content, context);
		}

		public void UpdateGameTime()
		{
			CheckSwitchOff();
			_provider.UpdateGameTime();
		}

		public void TryProcessAdWatching(ShowFestivalAdsNotification notification)
		{
			var showAd = _provider as FestivalContentShowAd;
			if (showAd != null && showAd.HasSamePlacementId(notification.AdsPlacement))
			{
				showAd.ProcessAdWatching(notification);
			}
		}

		public void End()
		{
			_provider.EndFestivalContent(_content, _festivalId);
		}
	}

	/// <summary>
	/// Makes the provider for each kind of festival content. Session-wide features (commander
	/// paths, collections) serve their content themselves.
	/// </summary>
	public class FestivalContentProvidersFactory
	{
		private readonly Action<FestivalContentType> _requestContentState;

		public FestivalContentProvidersFactory(Action<FestivalContentType> requestContentState)
		{
			_requestContentState = requestContentState;
		}

		public IFestivalContentProvider GetActiveContentProvider(FestivalContentType type)
		{
			switch (type)
			{
				case FestivalContentType.LOTTERY:
					return new FestivalContentLotteryProvider();
				case FestivalContentType.CURRENCY_DROP:
					return new FestivalContentCurrencyDropProvider();
				case FestivalContentType.OBJECT_ON_LOCATION:
					// The location's objects queue places festival objects when it serves festival content.
					return Game.LocationExists() && Game.Instance.Location.Queue is IFestivalContentProvider
						? (IFestivalContentProvider)Game.Instance.Location.Queue
						: new FestivalContentDisabledProvider();
				case FestivalContentType.SHOW_ADS:
					return new FestivalContentShowAd();
				case FestivalContentType.SHOP:
					return new FestivalContentShopProvider();
				case FestivalContentType.COMMANDER_PATH:
					return Main.Instance.Session.CommanderPaths;
				case FestivalContentType.CURRENCY_SHOP:
					return new FestivalContentCurrencyShopProvider();
				case FestivalContentType.TOP:
					return new FestivalContentTopProvider(_requestContentState);
				case FestivalContentType.COLLECTION:
					return Main.Instance.Session.Collections.GetFestivalContentProvider();
				case FestivalContentType.GLOBAL_PROGRESS:
					return Main.Instance.Session.GlobalProgress;
				case FestivalContentType.TRAVEL_ZONE:
					return new TravelZone.FestivalContentTravelZoneProvider(_requestContentState);
				default:
					Logger.ErrorFormat("FestivalContentProvidersFactory no provider for content type {0}", type);
					return new FestivalContentDisabledProvider();
			}
		}

		/// <summary>
		/// In a festival the server has disabled, only content meant to show there runs.
		/// </summary>
		public IFestivalContentProvider GetDisabledContentProvider(FestivalContent content)
		{
			return content.DisplayOnRestrictedFestival
				? GetActiveContentProvider(content.Type)
				: new FestivalContentDisabledProvider();
		}
	}

	/// <summary>
	/// Content that does nothing: a disabled festival's content.
	/// </summary>
	public class FestivalContentDisabledProvider : IFestivalContentProvider
	{
		public virtual void StartFestivalContent(FestivalContent festivalContent, int festivalId, int startTime, int endTime) { }

		public virtual void SwitchOffByTime(FestivalContent data, int festivalId) { }

		public virtual void EndFestivalContent(FestivalContent festivalContent, int festivalId) { }

		public virtual void UpdateGameTime() { }

		public virtual bool ContentApplicableFor(FestivalContentState state) { return false; }

		public virtual void UpdateFromState(FestivalContentState state, FestivalContent data, int festivalId) { }

		public virtual void BindAfterInit(FestivalContent festivalContent, IFestivalContentBinderContext context, int festivalId) { }

		public virtual void AfterFestivalInited(FestivalContent festivalContent, IFestivalContentBinderContext context) { }
	}

	/// <summary>
	/// A festival lottery: open while the festival runs.
	/// </summary>
	public class FestivalContentLotteryProvider : FestivalContentDisabledProvider
	{
		private int _lotteryId;

		public override void StartFestivalContent(FestivalContent festivalContent, int festivalId, int startTime, int endTime)
		{
			_lotteryId = festivalContent.GetExtension(LotteryFestivalContent.Ext).LotteryId;
			Main.Instance.Session.Lotteries.AddOrUpdateLottery(_lotteryId, endTime);
		}

		public override void EndFestivalContent(FestivalContent festivalContent, int festivalId)
		{
			Main.Instance.Session.Lotteries.FinishLottery(_lotteryId);
		}
	}

	/// <summary>
	/// The shop where festival currency is bought with resources, by throne grade.
	/// </summary>
	public class CurrencyShopSettings
	{
		public CurrencyShopSettings(CurrencyShopFestivalContent content, int commanderPathId)
		{
			ShopResourceType = content.ResourceType;
			PurchaseLid = content.PurchaseLid;
			Packs = content.ResourcesPackList.ToList();
			CommanderPathId = commanderPathId;
		}

		public ResourceType ShopResourceType { get; private set; }

		public string PurchaseLid { get; private set; }

		public List<ResourcesPack> Packs { get; private set; }

		/// <summary>
		/// The commander path whose shop sells for this currency; 0 when none.
		/// </summary>
		public int CommanderPathId { get; private set; }
	}

	/// <summary>
	/// Binds the festival's currency shop to the commander paths and festival shops of the same
	/// festival.
	/// </summary>
	public class FestivalContentCurrencyShopProvider : FestivalContentDisabledProvider
	{
		public override void BindAfterInit(FestivalContent festivalContent, IFestivalContentBinderContext context, int festivalId)
		{
			var content = festivalContent.GetExtension(CurrencyShopFestivalContent.Ext);
			if (content.GuiDependency == null || content.GuiDependency.GuiType != CurrencyShopFestivalContent.Types.GuiType.COMMANDER_PATH)
			{
				return;
			}
			foreach (var path in context.GetDataExtensions(FestivalContentType.COMMANDER_PATH, CommanderPathFestivalContent.Ext))
			{
				var settings = new CurrencyShopSettings(content, path.CommanderPathId);
				var controller = Main.Instance.Session.CommanderPaths.GetCommanderPath(path.CommanderPathId);
				if (controller != null)
				{
					controller.ShopSettings = settings;
				}
				foreach (var shop in context.GetDataExtensions(FestivalContentType.SHOP, ShopFestivalContent.Ext))
				{
					Main.Instance.Session.ShopManager.GetOrCreateFestivalShop(shop.ShopId).CurrencyShopSettings = settings;
				}
			}
		}
	}
}
