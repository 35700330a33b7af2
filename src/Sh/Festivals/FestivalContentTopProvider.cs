/*
 * Keeps a festival rating top fresh by asking the server for TOP content state at intervals.
 * StartFestivalContent builds a FestivalRatingTop from the place rewards, top size and a stop
 * time, and passes TryForceUpdate as its callback. Game ticks request a refresh at most every five
 * minutes and the callback at most every fifteen seconds, both only inside the festival window.
 * The reply is loaded through UpdateFromState, and BindAfterInit attaches the top to commander
 * paths or collections.
 */
using System;
using System.Collections.ObjectModel;
using Sh.Collections;
using Sh.CommanderPath;
using Sh.Festivals.RatingTop;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Festivals
{
	public class FestivalContentTopProvider : IFestivalContentProvider
	{
		/// <summary>
		/// Seconds, compared with GameTime.ServerTime and _lastRefreshTime.
		/// </summary>
		private const int RefreshTopInterval = 5 * 60; // 5 minutes

		/// <summary>
		/// Shorter interval used when the rating top itself asks for an update through
		/// TryForceUpdate.
		/// </summary>
		private const int ForceRefreshTopInterval = 15; // 15 seconds
		
		private FestivalRatingTop _ratingTop;
		/// <summary>
		/// May be null; UpdateIfNeeded then still moves _lastRefreshTime but requests nothing.
		/// </summary>
		private readonly Action<FestivalContentType> _refreshContentAction;
		private TopFestivalContent _settings;
		private IntRange _timeInterval; // normal time
		/// <summary>
		/// Starting at -1 makes the first tick inside the window refresh at once.
		/// </summary>
		private int _lastRefreshTime = -1;

		private RatingChanges _changesState;

		public FestivalContentTopProvider(Action<FestivalContentType> refreshStateAction)
		{
			_refreshContentAction = refreshStateAction;
		}

		public void StartFestivalContent(FestivalContent festivalContent, int festivalId, int startTime, int endTime)
		{
			_settings = festivalContent.GetExtension(TopFestivalContent.Ext);
			// The stop time is the end time less SwitchOffSecondsFromEnd, e.g. an end of 10000
			// with 600 seconds gives 9400.
			_ratingTop = new FestivalRatingTop<PlayerRatingTopRecord>(
				_settings.PlaceRewardsList, _settings.TopSize, 
				PlayerRatingTopRecord.CreateForGameOwner, 
				endTime - festivalContent.SwitchOffSecondsFromEnd, TryForceUpdate);
			_timeInterval = new IntRange(startTime, endTime);
		}

		private void TryForceUpdate()
		{
			UpdateIfNeeded(ForceRefreshTopInterval);
		}

		public void SwitchOffByTime(FestivalContent data, int festivalId)
		{
			// Setting Stopped and clearing RequestedLastTime lets exactly one more refresh
			// through; that refresh sets RequestedLastTime, and from then on UpdateIfNeeded
			// returns early.
			_changesState.Stopped = true;
			_changesState.RequestedLastTime = false;
		}

		public void EndFestivalContent(FestivalContent festivalContent, int festivalId)
		{
			// nothing
		}

		public void UpdateGameTime()
		{
			UpdateIfNeeded(RefreshTopInterval);
		}

		private void UpdateIfNeeded(int refreshInterval)
		{
			// Refreshes are only sent while in the player's own normal location.
			if (Game.IsNotOurNormalLocation())
				return;

			if (_changesState.Stopped && _changesState.RequestedLastTime)
				return;

			// The window is exclusive at both ends. Example with the 300-second interval and last
			// refresh 700: at server time 1000 the check 700+300 < 1000 fails, while at 1001 a
			// request goes out and _lastRefreshTime becomes 1001.
			if (GameTime.ServerTime > _timeInterval.Min 
				&& GameTime.ServerTime < _timeInterval.Max 
				&& _lastRefreshTime + refreshInterval < GameTime.ServerTime)
			{
				_lastRefreshTime = GameTime.ServerTime;
				if (_refreshContentAction != null)
				{
					_changesState.RequestedLastTime = true;
					_refreshContentAction.Invoke(FestivalContentType.TOP);
				}
			}
		}

		public bool ContentApplicableFor(FestivalContentState state)
		{
			if (state.Type != FestivalContentType.TOP)
				return false;

			var topState = state.GetExtension(FestivalTopState.Ext);
			if (topState == null)
				return false;

			return true;
		}

		public void UpdateFromState(FestivalContentState state, FestivalContent data, int festivalId)
		{
			var topState = state.GetExtension(FestivalTopState.Ext);
			// A state without the top extension leaves the current records unchanged.
			if (topState == null)
			{
				return;
			}
			// Replaces the records with the server's entries and the player's own score.
			_ratingTop.SetRecordsFromSerialized(topState.TopEntriesList, topState.PlayerScore);
		}

		public void BindAfterInit(FestivalContent festivalContent, IFestivalContentBinderContext context, int festivalId)
		{
			switch (_settings.GuiDependency)
			{
				case TopFestivalContent.Types.TopFestivalGuiDependencyType.COMMANDER_PATH:
				{
					var paths = context.GetDataExtensions(FestivalContentType.COMMANDER_PATH, CommanderPathFestivalContent.Ext);
					// Paths missing from the session are skipped; the count check runs after
					// binding and only logs.
					foreach (var commanderPathData in paths)
					{
						var cp = Main.Instance.Session.CommanderPaths.GetCommanderPath(commanderPathData.CommanderPathId);
						if (cp != null)
							cp.RatingTop = _ratingTop;
					}
					CheckCount(paths, "FestivalContentTopProvider.BindAfterInit wrong commanderPaths count");
					break;
				}

				case TopFestivalContent.Types.TopFestivalGuiDependencyType.COLLECTION:
				{
					var collections = context.GetContentProviders<CollectionsFestivalContentProvider>(FestivalContentType.COLLECTION);
					foreach (var providerWithContent in collections)
					{
						var collectionSettings = providerWithContent.Value.GetExtension(CollectionFestivalContent.Ext);
						// Every collection set gets the same rating top instance.
						providerWithContent.Key.SetRating(collectionSettings.CollectionSetId, _ratingTop);
					}
					break;
				}
				default:
					Logger.Error("FestivalContentTopProvider.BindAfterInit wrong guiDependency");
					break;
			}
		}

		private static void CheckCount<T>(ReadOnlyCollection<T> contents, string errorText)
		{
			if (contents.Count != 1)
				Logger.Error(errorText);
		}

		public void AfterFestivalInited(FestivalContent festivalContent, IFestivalContentBinderContext context)
		{
		}

		/// <summary>
		/// A mutable struct held in a non-readonly field, so the assignments in SwitchOffByTime and
		/// UpdateIfNeeded change the field itself.
		/// </summary>
		private struct RatingChanges
		{
			public bool Stopped;
			public bool RequestedLastTime;
		}
	}
}
