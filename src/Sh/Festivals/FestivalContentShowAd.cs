/*
 * Runs the ad-watching part of a festival. StartFestivalContent builds one FestivalAdController
 * from the ad settings. BindAfterInit attaches that same controller to the lottery, commander path
 * or collections named by the content's GUI dependency, and the controller then receives game
 * ticks and server state. A watched-ad notification is accepted only when its placement matches
 * this content; the controller is then told, and the notification's rewards are handed out.
 */
using System;
using System.Collections.ObjectModel;
using Sh.Collections;
using Sh.CommanderPath;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Festivals
{
	public class FestivalContentShowAd : IFestivalContentProvider
	{
		private ShowAdsFestivalContent _content;
		private FestivalAdController _adController;

		public FestivalContentShowAd()
		{
		}

		public void StartFestivalContent(FestivalContent festivalContent, int festivalId, int startTime, int endTime)
		{
			_content = festivalContent.GetExtension(ShowAdsFestivalContent.Ext);
			AdFestivalSettings adFestivalSettings = new AdFestivalSettings(_content);
			// This single controller is shared by every object bound in BindAfterInit and is
			// driven by UpdateGameTime and UpdateFromState.
			_adController = new FestivalAdController();
			_adController.InitSettings(adFestivalSettings);
		}

		public void SwitchOffByTime(FestivalContent data, int festivalId)
		{
			Logger.Error("FestivalContentShowAd.SwitchOffByTime not supported");
		}

		public void EndFestivalContent(FestivalContent festivalContent, int festivalId)
		{
			// nothing
		}

		public void UpdateGameTime()
		{
			_adController.UpdateGameTime();
		}

		public bool ContentApplicableFor(FestivalContentState state)
		{
			// States of other content types are rejected before the ads extension is read.
			if (state.Type != FestivalContentType.SHOW_ADS)
				return false;

			var adsState = state.GetExtension(FestivalAdsState.Ext);
			var entry = adsState.AdsEntry;
			// Before StartFestivalContent the controller is null and no state applies; afterwards
			// the state's placement must equal the controller's ReplaceId.
			if (_adController != null)
				return entry.AdsPlacement == _adController.ReplaceId;
			return false;
		}

		public void UpdateFromState(FestivalContentState state, FestivalContent data, int festivalId)
		{
			_adController.SetState(state);
		}

		public void BindAfterInit(FestivalContent festivalContent, IFestivalContentBinderContext context, int festivalId)
		{
			switch (_content.GuiDependency)
			{
				case ShowAdsFestivalContent.Types.GuiType.LOTTERY:
					var lotteries = context.GetDataExtensions(FestivalContentType.LOTTERY, LotteryFestivalContent.Ext);
					// A count other than one only logs; the loop still binds every lottery found,
					// or none.
					CheckCount(lotteries, "FestivalContentShowAd.BindAfterInit wrong lottery content count");
					foreach (var l in lotteries)
						Main.Instance.Session.Lotteries.GetLottery(l.LotteryId).AdController = _adController;
					break;
				case ShowAdsFestivalContent.Types.GuiType.COMMANDER_PATH:
					var commanderPaths = context.GetDataExtensions(FestivalContentType.COMMANDER_PATH, CommanderPathFestivalContent.Ext);
					CheckCount(commanderPaths, "FestivalContentShowAd.BindAfterInit wrong commander path content count");
					foreach (var commanderPathContent in commanderPaths)
						Main.Instance.Session.CommanderPaths.GetCommanderPath(commanderPathContent.CommanderPathId).AdController = _adController;
					break;
				case ShowAdsFestivalContent.Types.GuiType.COLLECTIONS:
					var collections = context.GetContentProviders<CollectionsFestivalContentProvider>(FestivalContentType.COLLECTION);
					CheckCount(collections, "FestivalContentShowAd.BindAfterInit wrong collections count");
					foreach (var providerWithContent in collections)
					{
						// The collection set id comes from each collection's own content data, so
						// one controller can be registered for several sets.
						int collectionSetId = providerWithContent.Value.GetExtension(CollectionFestivalContent.Ext).CollectionSetId;
						providerWithContent.Key.SetAdController(collectionSetId, _adController);
					}
					break;
				default:
					Logger.Error("FestivalContentShowAd.BindAdProvider unknown gui type");
					break;
			}
		}

		/// <summary>
		/// Logs when there is not exactly one matching content; callers keep binding either way.
		/// </summary>
		private static void CheckCount<T>(ReadOnlyCollection<T> contents, string errorText)
		{
			if (contents.Count != 1)
				Logger.Error(errorText);
		}

		public void AfterFestivalInited(FestivalContent festivalContent, IFestivalContentBinderContext context)
		{
		}

		public bool HasSamePlacementId(string placementId)
		{
			// Compares against the placement in the content settings, not the controller's
			// ReplaceId used by ContentApplicableFor.
			return _content.AdsPlacement == placementId;
		}
		public void ProcessAdWatching(ShowFestivalAdsNotification notification)
		{
			// A notification for another placement is logged and ignored, and no rewards are
			// given.
			if (!HasSamePlacementId(notification.AdsPlacement))
			{
				Logger.Error("content has not same placement Id" + notification);
				return;
			}
			// The controller records the watched reward first; the rewards are then granted
			// without further checks.
			_adController.ProcessWatchedReward();
			RewardsManager.GiveWithoutCheck(notification.RewardsList);
		}
	}
}
