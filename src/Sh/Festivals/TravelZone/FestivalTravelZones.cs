using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Festivals.GlobalProgress;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.Units;

namespace Sh.Festivals.TravelZone
{
	/// <summary>
	/// A point of a festival zone on the travel map, as the server last described it.
	/// </summary>
	public class FestivalPointWrapper
	{
		private FestivalPoint _point;

		public event Action OnPointWasRefreshed;

		public FestivalPointWrapper(int pointId, FestivalPoint point)
		{
			Id = pointId;
			_point = point ?? FestivalPoint.DefaultInstance;
		}

		public int Id { get; private set; }

		public ReadOnlyCollection<int> MobIdsList { get { return _point.MobIdsList; } }

		public ReadOnlyCollection<BattleObject> GeneratedEnemiesList { get { return _point.GeneratedEnemiesList; } }

		public ReadOnlyCollection<Reward> RewardsList { get { return _point.RewardsList; } }

		public bool EnemiesInitialized { get { return _point.EnemiesInitialized; } }

		public CharacterWithClanInfo Opponent
		{
			get { return _point.HasPlayerOpponent ? _point.PlayerOpponent.Opponent : null; }
		}

		public bool IsPlayerOpponent()
		{
			return _point.HasPlayerOpponent;
		}

		public BattleSquad GetPlayerOpponentSquad()
		{
			return _point.HasPlayerOpponent ? new BattleSquad(_point.PlayerOpponent.Squad) : null;
		}

		/// <summary>
		/// The power of a player's squad guarding the point; other enemies have none to show.
		/// </summary>
		public int CalculateEnemiesPower(int zoneId)
		{
			return IsPlayerOpponent() ? GetPlayerOpponentSquad().GetPower() : 0;
		}

		/// <summary>
		/// Asks the server for the point's enemies; the answer comes through Refresh.
		/// </summary>
		public void RequestForRefresh()
		{
			ServerConnector.Instance.Send(new ExtendedGameRequest<GetFestivalPointInfoRequest>(BaseRequest.Types.Type.GET_FESTIVAL_POINT_INFO,
				GetFestivalPointInfoRequest.Cmd, new GetFestivalPointInfoRequest(Id)));
		}

		public void Refresh(FestivalPoint point)
		{
			_point = point;
			if (OnPointWasRefreshed != null)
			{
				OnPointWasRefreshed();
			}
		}
	}

	/// <summary>
	/// The festival zones of the travel map: the running zone contents and the zones' points.
	/// </summary>
	public class FestivalTravelZonesManager
	{
		private readonly Dictionary<int, FestivalPointWrapper> _points = new Dictionary<int, FestivalPointWrapper>();
		private readonly List<FestivalContentTravelZoneProvider> _zones = new List<FestivalContentTravelZoneProvider>();

		public FestivalTravelZonesManager()
		{
			FestivalPointCommands.OnPointInfo += OnPointInfo;
		}

		public void Init(IList<FestivalPoint> points)
		{
			foreach (var point in points)
			{
				GetPoint(point.PointId).Refresh(point);
			}
		}

		private void OnPointInfo(FestivalPoint point)
		{
			GetPoint(point.PointId).Refresh(point);
		}

		/// <summary>
		/// A point the server has not described yet gets an empty description.
		/// </summary>
		public FestivalPointWrapper GetPoint(int pointId)
		{
			FestivalPointWrapper point;
			if (!_points.TryGetValue(pointId, out point))
			{
				point = new FestivalPointWrapper(pointId, null);
				_points[pointId] = point;
			}
			return point;
		}

		public void AddZone(FestivalContentTravelZoneProvider zone)
		{
			if (!_zones.Contains(zone))
			{
				_zones.Add(zone);
			}
		}

		public void RemoveZone(FestivalContentTravelZoneProvider zone)
		{
			_zones.Remove(zone);
		}

		public IEnumerable<FestivalContentTravelZoneProvider> GetFestivalZones()
		{
			return _zones;
		}

		public bool HasActive()
		{
			return _zones.Any(zone => zone.IsActiveByTime);
		}

		public bool IsZoneActive(int zoneId)
		{
			return _zones.Any(zone => zone.ZoneId == zoneId && zone.IsActiveByTime);
		}

		public void Dispose()
		{
			FestivalPointCommands.OnPointInfo -= OnPointInfo;
			_points.Clear();
			_zones.Clear();
		}
	}

	/// <summary>
	/// A festival zone on the travel map: its points are reset at a set time (or earlier for
	/// diamonds), and the map is locked while the new state is awaited.
	/// </summary>
	public class FestivalContentTravelZoneProvider : IFestivalContentProvider, IFestivalTravelZone
	{
		private readonly Action<FestivalContentType> _requestContentState;
		private TravelZoneFestivalContent _settings;
		private int _startTime;
		private int _endTime;
		private bool _waitingForState;
		private int _globalProgressId;

		public event Action OnRefresh;
		public event Action<bool> OnLock;

		public FestivalContentTravelZoneProvider(Action<FestivalContentType> requestContentState)
		{
			_requestContentState = requestContentState;
		}

		public int ZoneId { get; private set; }

		public int NextRefreshTime { get; private set; }

		public int StartTime { get { return _startTime; } }

		public int EndTime { get { return _endTime; } }

		/// <summary>
		/// When the zone stops taking new battles: the end time until the festival switches the
		/// content off earlier (then the moment it did).
		/// </summary>
		public int SwitchOffTime { get; private set; }

		public bool IsActiveByTime
		{
			get { return GameTime.ServerTime >= _startTime && GameTime.ServerTime < _endTime; }
		}

		private FestivalTravelZone ZoneSettings
		{
			get { return DataHelper.Festivals.GetFestivalTravelZone(ZoneId); }
		}

		/// <summary>
		/// The price for the player's throne grade (the highest listed grade not above it).
		/// </summary>
		public int ForceResetPrice
		{
			get
			{
				var zone = ZoneSettings;
				if (zone == null || zone.ResetSettings == null)
				{
					return 0;
				}
				var throne = Main.Instance.Session.Owner.ThroneRoomGrade;
				var price = zone.ResetSettings.ForceResetPricesList.Where(item => item.Throne <= throne).OrderByDescending(item => item.Throne).FirstOrDefault();
				return price != null ? price.Value : 0;
			}
		}

		public int ResetLockInterval
		{
			get { return ZoneSettings != null && ZoneSettings.ResetSettings != null ? ZoneSettings.ResetSettings.TimeToForceResetRestricted : 0; }
		}

		public int ResetWarningInterval
		{
			get { return ZoneSettings != null && ZoneSettings.ResetSettings != null ? ZoneSettings.ResetSettings.TimeToForceResetShowWarning : 0; }
		}

		public ReadOnlyCollection<VisualReward> ExtractRewards(bool unique)
		{
			var zone = ZoneSettings;
			if (zone == null)
			{
				return new List<VisualReward>().AsReadOnly();
			}
			return zone.VisualRewardsSetList.Where(reward => reward.Unique == unique).ToList().AsReadOnly();
		}

		public bool HasGlobalProgress()
		{
			return GetGlobalProgress() != null;
		}

		public IFestivalGlobalProgressManager GetGlobalProgress()
		{
			return _globalProgressId != 0 ? Main.Instance.Session.GlobalProgress.GetProgress(_globalProgressId) : null;
		}

		public void StartFestivalContent(FestivalContent festivalContent, int festivalId, int startTime, int endTime)
		{
			_settings = festivalContent.GetExtension(TravelZoneFestivalContent.Ext);
			ZoneId = _settings.FestivalZoneId;
			_startTime = startTime;
			_endTime = endTime;
			SwitchOffTime = endTime;
			Main.Instance.Session.TravelMap.FestivalZones.AddZone(this);
		}

		public void SwitchOffByTime(FestivalContent data, int festivalId)
		{
			SwitchOffTime = System.Math.Min(SwitchOffTime, GameTime.ServerTime);
		}

		public void EndFestivalContent(FestivalContent festivalContent, int festivalId)
		{
			Main.Instance.Session.TravelMap.FestivalZones.RemoveZone(this);
			CallRefresh();
		}

		/// <summary>
		/// When the reset time comes, the map locks and the new state is asked for.
		/// </summary>
		public void UpdateGameTime()
		{
			if (_waitingForState || NextRefreshTime <= 0 || GameTime.ServerTime < NextRefreshTime)
			{
				return;
			}
			_waitingForState = true;
			CallLock(true);
			if (_requestContentState != null)
			{
				_requestContentState(FestivalContentType.TRAVEL_ZONE);
			}
		}

		public bool ContentApplicableFor(FestivalContentState state)
		{
			if (state.Type != FestivalContentType.TRAVEL_ZONE)
			{
				return false;
			}
			var zoneState = state.GetExtension(FestivalTravelZoneState.Ext);
			return zoneState != null && zoneState.ZoneId == ZoneId;
		}

		public void UpdateFromState(FestivalContentState state, FestivalContent data, int festivalId)
		{
			NextRefreshTime = state.GetExtension(FestivalTravelZoneState.Ext).NextTimeToReset;
			if (_waitingForState)
			{
				_waitingForState = false;
				CallLock(false);
			}
			CallRefresh();
		}

		/// <summary>
		/// The zone shows the global progress of its festival, if the festival has one.
		/// </summary>
		public void BindAfterInit(FestivalContent festivalContent, IFestivalContentBinderContext context, int festivalId)
		{
			var progress = context.GetDataExtensions(FestivalContentType.GLOBAL_PROGRESS, GlobalProgressFestivalContent.Ext).FirstOrDefault();
			_globalProgressId = progress != null ? progress.FestivalGlobalProgressId : 0;
		}

		public void AfterFestivalInited(FestivalContent festivalContent, IFestivalContentBinderContext context)
		{
		}

		private void CallRefresh()
		{
			if (OnRefresh != null)
			{
				OnRefresh();
			}
		}

		private void CallLock(bool locked)
		{
			if (OnLock != null)
			{
				OnLock(locked);
			}
		}
	}
}
