/*
 * Tracks the player's current invasion event and the travel points it affects on the battle map.
 * SetInvasion stores the server's invasion response, picks a visual settings profile, and shows
 * reward dialogs for bonus thresholds or for the previous invasion's outcome. Init replaces the
 * per-point state, keyed by point id. UpdateGameTime, the ITimeDependentBehaviour hook, starts or
 * fails the invasion as its time window and completion count change, and asks the server for fresh
 * map and invasion data. Account-scoped saved ints store the start time a dialog or event was last
 * shown for, so each appears once per run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Invasions;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;
using BonusReward = Sh.Settings.Invasion.Types.BonusReward;
using CompletedZonesPointCount = Sh.Settings.Invasion.Types.CompletedZonesPointCount;
using InvasionSettingProfile = Sh.Settings.Invasion.Types.InvasionSettingProfile;
using InvasionSettingsForThroneGrade = Sh.Settings.Invasion.Types.InvasionSettingsForThroneGrade;

namespace Sh.UI.BattleMap {
	
	public class InvasionController : ITimeDependentBehaviour {
		private InvasionResponse _currentInvasion;
		private Invasion _currentInvasionData;
		private int _nextPointGenerationTime;
		/// <summary>
		/// True between StartInvasion and FailInvasion, so UpdateGameTime fails the invasion only
		/// once when HasActive turns false.
		/// </summary>
		private bool _started;
		public InvasionEventType? LastInvasionEventType;
		/// <summary>
		/// Static, so the request throttle in ReloadMap is shared by every instance.
		/// </summary>
		private static int _lastRequestMapTime;
		private const int RequestPeriod = 10;
		private InvasionSettingProfile _currentInvasionSettings;
		private string _localizedDescriptionToReplace;
		/// <summary>
		/// Sorted by point id, so GetAvailableInvasionList and the GetNearbyInvasion fallback put
		/// the lowest id first.
		/// </summary>
		private readonly SortedDictionary<int, PointState> _availableInvasions = new SortedDictionary<int, PointState>();

		public InvasionController() {
		}
		public event Action InvasionUpdated;
		public event Action<InvasionEventType> OnInvasionEventHappened;
		public bool IsInvasionAvailable(int travelPointId) {
			return HasActive() && _availableInvasions.ContainsKey(travelPointId);
		}
		/// <summary>
		/// InitSettings runs before HasActive because it reloads _currentInvasionData for the new
		/// id, and GetCurrentInvasionData would otherwise keep returning the cached data of an
		/// earlier invasion.
		/// </summary>
		public void SetInvasion(InvasionResponse invasion) {
            _currentInvasion = invasion;
			InitSettings();
			if (HasActive()) {
				TryShowReward();
			}
			// The previous invasion counts as completed only if its CompletedCount equals
			// TotalPointCount. That total is looked up with the current response's zone count and
			// throne grade. For example, a total of 5 and 5 completed shows the final reward
			// dialog, while 4 completed goes to FailInvasion, which also reloads the map.
			if (invasion.HasPreviousInvasionInfo && invasion.PreviousInvasionInfo.InvasionId > 0) {
				int previousInvasionId = invasion.PreviousInvasionInfo.InvasionId;
				CompletedZonesPointCount settings = GetInvasionSettings(previousInvasionId);
				bool completed = invasion.PreviousInvasionInfo.CompletedCount == settings.TotalPointCount;
				if (completed) {
					Main.Instance.GuiManager.ShowDialog<InvasionRewardDialog>().Init(invasion.PreviousInvasionInfo.CompletedCount, GetCompleteRewardIcon(invasion.PreviousInvasionInfo.CompleteRewardsList), true);
					ChangeInvasionEventType(InvasionEventType.INVASION_COMPLETED);
				} else {
					FailInvasion();
				}
			}
			if (InvasionUpdated!=null) InvasionUpdated.Invoke();
		}
		private void ChangeInvasionEventType(InvasionEventType type) {
            LastInvasionEventType = type;
			if (OnInvasionEventHappened != null) OnInvasionEventHappened(type);
		}
		/// <summary>
		/// Returns early on a missing response or id 0 and leaves the previous settings in place.
		/// Otherwise it takes the profile matching SettingProfileId, then the first profile, then
		/// DefaultInstance.
		/// </summary>
		private void InitSettings() {
			if (_currentInvasion == null || _currentInvasion.InvasionId == 0) {
				return;
			}
			_currentInvasionData = DataHelper.Invasions.GetInvasion(_currentInvasion.InvasionId);
			if (_currentInvasionData.SettingProfilesList.Any(item => item.ProfileId == _currentInvasion.SettingProfileId)) {
				_currentInvasionSettings = _currentInvasionData.SettingProfilesList.First(item => item.ProfileId == _currentInvasion.SettingProfileId);
			} else if (!_currentInvasionData.SettingProfilesNullOrEmpty) {
				_currentInvasionSettings = _currentInvasionData.SettingProfilesList[0];
			} else {
				_currentInvasionSettings = InvasionSettingProfile.DefaultInstance;
			}
		}
		/// <summary>
		/// Shows a dialog for a bonus threshold only when it equals the current completed count.
		/// For invasion 7 and threshold 3, the key is "invasion_rewards_shown_7_3" and stores
		/// StartTime, so a later run with a new start time shows it again. A stored match returns
		/// from the whole loop.
		/// </summary>
		private void TryShowReward() {
			int invasionId = _currentInvasion.InvasionId;
			CompletedZonesPointCount settings = GetInvasionSettings(invasionId);
			foreach (BonusReward bonusReward in settings.BonusRewardsList) {
				if (bonusReward.CompletedCount == _currentInvasion.CompletedCount) {
					string key = "invasion_rewards_shown_" + invasionId + "_" + bonusReward.CompletedCount;
					int shownStartTime = SharedData.AccountDependent.LoadInt(key, 0);
					if (shownStartTime == _currentInvasion.StartTime) {
						return;
					}
					Main.Instance.GuiManager.ShowDialog<InvasionRewardDialog>().Init(bonusReward.CompletedCount, GetCompleteRewardIcon(bonusReward.RewardsList), false);
					SharedData.AccountDependent.SaveInt(key, _currentInvasion.StartTime);
					ChangeInvasionEventType(InvasionEventType.INVASION_COMPLETED);
				}
			}
		}
		public InvasionResponse GetCurrentInvasion() {
            return _currentInvasion;
		}
		public InvasionSettingProfile GetCurrentInvasionVisualSettings() {
            return _currentInvasionSettings;
		}
		public IList<int> GetAvailableInvasionList() {
            return _availableInvasions.Keys.ToList();
		}
		public bool ZoneHasInvasion(int zoneId) {
			return GetInvasionsInZone(zoneId).Count > 0;
		}
		/// <summary>
		/// Empty when no invasion is active. Otherwise it returns the points of the zone that have
		/// an entry in _availableInvasions.
		/// </summary>
		public IList<int> GetInvasionsInZone(int zoneId) {
			IList<int> result = new List<int>();
			if (!HasActive()) {
				return result;
			}
			TravelZone zone = DataHelper.TravelMap.GetZoneById(zoneId);
			foreach (TravelPoint point in zone.TravelPointsList) {
				if (IsInvasionAvailable(point.Id)) {
					result.Add(point.Id);
				}
			}
			return result;
		}
		/// <summary>
		/// Dictionary Add throws on a duplicate PointId, so the list must hold each point once.
		/// </summary>
		internal void Init(IList<PointState> availableInvasionsList) {
			_availableInvasions.Clear();
			foreach (PointState pointState in availableInvasionsList) {
				_availableInvasions.Add(pointState.PointId, pointState);
			}
		}
		/// <summary>
		/// Does not check HasActive. It throws for a point that has no entry.
		/// </summary>
		public IList<BattleObject> GetMobsForPoint(int pointId) {
			if (_availableInvasions.ContainsKey(pointId)) {
				return _availableInvasions[pointId].MobsList;
			}
			throw new Exception("Can't find invasion for point " + pointId);
		}
		public IList<Reward> GetRewardsForPoint(int pointId) {
			if (_availableInvasions.ContainsKey(pointId)) {
				return _availableInvasions[pointId].RewardsList;
			}
			throw new Exception("Can't find invasion for point " + pointId);
		}
		/// <summary>
		/// An invasion is active only if its id is positive, it has started, it has not expired,
		/// and points remain. For example, start 1000 with duration 3600 is inactive at time 4700,
		/// because 4600 &lt; 4700.
		/// </summary>
		public bool HasActive() {
			if (_currentInvasion == null) {
				return false;
			}
			if (_currentInvasion.InvasionId <= 0) {
				return false;
			}
			if (_currentInvasion.StartTime > GameTime.ServerTime) {
				return false;
			}
			Invasion invasionData = GetCurrentInvasionData();
			if (_currentInvasion.StartTime + invasionData.Duration < GameTime.ServerTime) {
				return false;
			}
			CompletedZonesPointCount settings = GetInvasionSettings(_currentInvasion.InvasionId);
			return _currentInvasion.CompletedCount < settings.TotalPointCount;
		}
		/// <summary>
		/// Turns negative after expiry. It reads _currentInvasionData directly, so the data must
		/// already be loaded.
		/// </summary>
		public int GetInvasionLeftTime() {
			return _currentInvasion.StartTime + _currentInvasionData.Duration - GameTime.ServerTime;
		}
		public Invasion GetCurrentInvasionData() {
            return _currentInvasionData ?? (_currentInvasionData = DataHelper.Invasions.GetInvasion(_currentInvasion.InvasionId));
		}
		/// <summary>
		/// First throws InvalidOperationException if no entry matches the current completed zone
		/// count.
		/// </summary>
		public CompletedZonesPointCount GetInvasionSettings(int invasionId) {
			int completedZones = _currentInvasion.CompletedZonesCount;
			return GetThroneSettings(invasionId).CompletedZonesPointCountsList.First(item => item.CompletedZonesCount == completedZones);
		}
		public InvasionSettingsForThroneGrade GetThroneSettings(int invasionId) {
            int thronGrade = _currentInvasion.ThroneGrade;
            return DataHelper.Invasions.GetInvasionThroneGradeSettings(invasionId, thronGrade);
		}
		public Sprite GetCompleteRewardIcon(IList<Reward> rewardsList) {
			foreach (Reward reward in rewardsList) {
				if (reward.Type == Reward.Types.Type.CHEST_REWARD) {
					ChestReward chestReward = reward.GetExtension<ChestReward>(ChestReward.Ext);
					return DataHelper.Chests.GetChest(chestReward.ChestId).GetIcon();
				}
			}
			return null;
		}
		/// <summary>
		/// First throws InvalidOperationException when no point lies in the zone. That is caught,
		/// and the method falls back to the lowest point id, or 0 when there are no points.
		/// </summary>
		public int GetNearbyInvasion(int curZoneId = 0) {
			if (curZoneId > 0) {
				try {
					return _availableInvasions.Keys.First(pointId => Main.Instance.Session.TravelMap.PvE.GetZoneForPoint(pointId) == curZoneId);
				} catch (InvalidOperationException) {
				}
			}
			return _availableInvasions.Count > 0 ? _availableInvasions.First().Key : 0;
		}
		public void UpdateGameTime() {
			if (Game.IsNotOurNormalLocation()) {
				Sh.Utils.Log.Logger.Error("Invasion UpdateGameTime in visit");
				return;
			}
			// While running with no points left, the map is reloaded once the next wave time
			// arrives. GetNextPointLeftTime returns 0 when inactive, which also triggers the
			// reload.
			if (_started && _availableInvasions.Count == 0) {
				_nextPointGenerationTime = GetNextPointLeftTime();
				if (_nextPointGenerationTime <= 0) {
					ReloadMap();
				}
			}
			if (HasActive()) {
				StartInvasion();
				return;
			}
			// Reached only when inactive. Failing requires an earlier start, and FailInvasion
			// clears _started, so this path runs once per transition.
			if (!_started) {
				return;
			}
			FailInvasion();
			if (InvasionUpdated != null) InvasionUpdated.Invoke();
			NavigationUtils.HideArrow();
		}
		private void FailInvasion() {
			ChangeInvasionEventType(InvasionEventType.INVASION_FAIL);
			_started = false;
			ReloadMap();
		}
		/// <summary>
		/// Repeated calls return at once. The start event fires only for an unseen start time and
		/// only when no points are completed yet.
		/// </summary>
		private void StartInvasion() {
			if (_started) {
				return;
			}
			_started = true;
			ReloadMap();
			string key = string.Format("invasion_started_shown_{0}", _currentInvasion.InvasionId);
			int shownStartTime = SharedData.AccountDependent.LoadInt(key, 0);
			if (shownStartTime == _currentInvasion.StartTime) {
				return;
			}
			SharedData.AccountDependent.SaveInt(key, _currentInvasion.StartTime);
			if (_currentInvasion.CompletedCount == 0) {
				ChangeInvasionEventType(InvasionEventType.INVASION_STARTED);
			}
		}
		/// <summary>
		/// Skipped while away from the player's own location or while a TravelInfoDialog is open.
		/// The last request must be more than RequestPeriod seconds old. For example, with the last
		/// request at 100, time 110 sends nothing and time 111 sends both requests.
		/// </summary>
		private static void ReloadMap() {
			if (Game.IsNotOurNormalLocation()) {
				return;
			}
			if (Main.Instance.GuiManager.HasDialog<TravelInfoDialog>()) {
				return;
			}
			if (_lastRequestMapTime < GameTime.ServerTime - RequestPeriod) {
				ServerConnector.Instance.Send(new IGameRequest[] {
					new EmptyGameRequest(BaseRequest.Types.Type.GET_TRAVEL_MAP),
					new EmptyGameRequest(BaseRequest.Types.Type.GET_INVASION)
				});
				_lastRequestMapTime = GameTime.ServerTime;
			}
		}
		public TimeDependentType GetTimeDependentType() {
			return TimeDependentType.LocationBehaviour;
		}
		public int GetTimeDependentId() {
            return 3;
		}
		/// <summary>
		/// Takes the earlier of the extra timer completion and LastGenerationTime + WavePeriod,
		/// minus now. For example, 500 + 300 = 800 against an extra timer of 900 gives 800, so at
		/// time 750 the result is 50.
		/// </summary>
		public int GetNextPointLeftTime() {
			if (!HasActive()) {
				return 0;
			}
			int extraTimerCompleteTime = _currentInvasion.ExtraTimerCompleteTime;
			int nextGenerationTime = _currentInvasion.LastGenerationTime + _currentInvasionData.WavePeriod;
			int nearestTime = extraTimerCompleteTime > nextGenerationTime ? nextGenerationTime : extraTimerCompleteTime;
			return nearestTime - GameTime.ServerTime;
		}
		public void SetReplacedLocalizedDescription(string description) {
            _localizedDescriptionToReplace = description;
		}
		public string LocalizedDescriptionToReplace {
			get {
                return _localizedDescriptionToReplace;
			}
		}
		/// <summary>
		/// Clears only the last event type. The invasion data and point state stay in place.
		/// </summary>
		public void Dispose() {
            LastInvasionEventType = null;
		}
	}
}
