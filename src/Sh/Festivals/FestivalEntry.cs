/*
 * Runs one festival on the client: it holds the time window, the state and one wrapped provider
 * per content item in the festival's data. StartOrRestart rebuilds all providers, starts each and
 * applies server states. It then binds them to each other through this class's
 * IFestivalContentBinderContext methods, before a final AfterFestivalInited pass. End stops and
 * drops the providers. Ticks, ad notifications and content-state replies are passed on to every
 * provider.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Google.ProtocolBuffers;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Festivals
{
	public class FestivalEntry : IFestivalEntry, IFestivalContentBinderContext
	{
		/// <summary>
		/// Restrictioned marks a festival started with disabled providers through
		/// StartOrRestartDeactivated.
		/// </summary>
		private enum FestivalState
		{
			NotStarted,
			Started,
			Restrictioned
		}

		private readonly int _id;
		private int _startTime;
		private int _endTime;
		private FestivalState _state;

		private readonly List<FestivalContentProviderWithData> _content = new List<FestivalContentProviderWithData>();
		private readonly FestivalContentProvidersFactory _contentFactory;

		public FestivalEntry(int id)
		{
			// Providers built by the factory can ask for fresh content state through
			// RequestContentState, which sends this festival's id.
			_contentFactory = new FestivalContentProvidersFactory(RequestContentState);
			_state = FestivalState.NotStarted;
			_id = id;
		}

		public int FestivalId
		{
			get { return _id; }
		}

		public int Id
		{
			get { return _id; }
		}

		private bool IsActiveByTime()
		{
			// Half-open window: with start 100 and end 200, server times 100 and 199 are active,
			// 200 is not.
			return GameTime.ServerTime >= _startTime && GameTime.ServerTime < _endTime;
		}

		public bool IsStartedAndActive()
		{
			return _state == FestivalState.Started;
		}

		public bool ShouldEnd()
		{
			// A NotStarted entry never ends here, even outside its window; only started or
			// restricted ones do.
			return
				!IsActiveByTime() &&
				(_state == FestivalState.Started
					|| _state == FestivalState.Restrictioned);
		}

		public void End()
		{
			for (int i = 0; i < _content.Count; i++)
			{
				// Each provider is ended before the list is cleared and the state reset, so a
				// later StartOrRestart begins from scratch.
				_content[i].End();
			}
			_content.Clear();
			_state = FestivalState.NotStarted;
		}

		public void UpdateGameTime()
		{
			foreach (var providerWithData in _content)
				providerWithData.UpdateGameTime();
		}

		public void TryProcessAdWatching(ShowFestivalAdsNotification notification)
		{
			foreach (var providerWithData in _content)
				providerWithData.TryProcessAdWatching(notification);
		}

		public bool ShouldStartOrRestart()
		{
			return IsActiveByTime();
		}

		public void StartOrRestart(Sh.ServerInteraction.FestivalEntry festivalEntry)
		{
			StartOrRestart(festivalEntry, true);
		}

		public void StartOrRestartDeactivated()
		{
			StartOrRestart(null, false);
		}

		private void StartOrRestart(Sh.ServerInteraction.FestivalEntry festivalEntry, bool isActiveByRestrictions)
		{
			// Starting again drops the current wrappers and builds new ones from the festival
			// data.
			_content.Clear();
			var festival = DataHelper.Festivals.GetFestival(_id);
			foreach (var providerContent in festival.ContentList)
			{
				// The deactivated path passes the whole content item to the factory, the active
				// path only its type.
				var provider = isActiveByRestrictions 
					? _contentFactory.GetActiveContentProvider(providerContent.Type)
					: _contentFactory.GetDisabledContentProvider(providerContent);
				// The times must already be set by SetTimeInterval; FestivalManager calls it
				// before starting.
				provider.StartFestivalContent(providerContent, _id, _startTime, _endTime);

				var providerWithData = new FestivalContentProviderWithData(provider, providerContent, _endTime, _id);
				// The switch-off check runs right after start, before any server state is applied.
				providerWithData.CheckSwitchOff();
				// The deactivated path has no server entry, so no states are applied to it.
				if (festivalEntry != null)
					UpdateProviderFromServer(providerWithData, festivalEntry.ContentStatesList);

				_content.Add(providerWithData);
			}
			// Binding waits until every provider is in _content, because GetDataExtensions and
			// GetContentProviders search that list for other content types.
			foreach (var providerContent in _content)
				providerContent.BindAfterInit(this);
			
			// The state is set before AfterFestivalInited, so that pass sees the festival as
			// Started or Restrictioned.
			_state = isActiveByRestrictions ? FestivalState.Started : FestivalState.Restrictioned; 
			foreach (var providerWithData in _content)
				providerWithData.AfterFestivalInited(this);
		}

		private static void UpdateProviderFromServer(FestivalContentProviderWithData provider, IEnumerable<FestivalContentState> states)
		{
			foreach (var festivalContentState in states)
				provider.TryUpdateFromState(festivalContentState);
		}

		public void SetTimeInterval(int startTime, int endTime)
		{
			_startTime = startTime;
			_endTime = endTime;
		}

		#region IFestivalContentBinderContext

		private void RequestContentState(FestivalContentType type)
		{
			FestivalsCommands.RequestContentState(_id, type);
		}

		public void UpdateContentStateFromServer(FestivalContentStateByTypeResponse state)
		{
			// A reply for one content type is offered to every provider of the festival.
			foreach (var provider in _content)
				UpdateProviderFromServer(provider, state.StatesList);
		}

		public ReadOnlyCollection<TExtension> GetDataExtensions<TExtension>(FestivalContentType contentType, GeneratedExtensionLite<FestivalContent, TExtension> extension)
		{
			// Extensions that come back null are logged and left out, so the result can hold fewer
			// items than there are providers of that type, which CheckCount callers then report.
			var extensions = _content
				.Where(provider => provider.GetContentType() == contentType)
				.Select(provider => provider.GetDataExtension(extension))
				.Where(data =>
				{
					if (data == null)
					{
						Logger.ErrorFormat("FestivalEntry.GetDataExtensions no data in type {0}", contentType);
						return false;
					}
					return true;
				}).ToList();

			return extensions.AsReadOnly();
		}

		public ReadOnlyCollection<KeyValuePair<T, FestivalContent>> GetContentProviders<T>(FestivalContentType contentType) where T : class, IFestivalContentProvider
		{
			var result = new List<KeyValuePair<T, FestivalContent>>();
			foreach (var providerWithData in _content)
			{
				if (providerWithData.GetContentType() != contentType)
					continue;

				// A null key means the provider of that type is not a T; it is logged and skipped.
				var provider = providerWithData.GetContentProviderAndData<T>();
				if (provider.Key != null)
					result.Add(provider);
				else
					Logger.ErrorFormat("FestivalEntry.GetContentProviders wrong contentProviderType {0}", contentType);
			}
			return result.AsReadOnly();
		}

		#endregion
	}
}
