/*
 * Builds local push notifications from the current game state when the app is paused, trims them,
 * and posts them through a native Android plugin; returning focus cancels them all.
 * OnApplicationPause collects candidates from each Get method, each with a type, a delay in
 * seconds, optional text substitution and a click action. ScheduleAll cancels pending ones, sorts
 * by delay, drops delays under five seconds, then applies the same-type, any-type and night-time
 * filters before posting. The same-type filter keeps the last fire time per type in SharedData
 * between pauses. PushNotificationClicked parses a click action and moves the camera to its
 * target.
 */
using SimpleJSON;
using Sh.Rooms;
using Sh.Settings;
using Sh.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


namespace Sh
{
	public static class PushNotificationsManager
	{
		/// <summary>
		/// Fallback minimum gap between two notifications of one type (4 hours), used when no
		/// server settings are loaded.
		/// </summary>
		private const int SecondsBetweenSameTypes = 4 * 60 * 60;
		/// <summary>
		/// Fallback minimum gap between any two notifications (1 hour).
		/// </summary>
		private const int SecondsBetweenAnyTypes = 1 * 60 * 60;
		/// <summary>
		/// Quiet hours as seconds since local midnight: 23:00 to 24:00 and 00:00 to 09:00.
		/// SilenceEnd1 (86400) also serves elsewhere as the length of one day.
		/// </summary>
		private const int SilenceStart1 = 23 * 60 * 60;
		private const int SilenceEnd1 = 24 * 60 * 60;
		private const int SilenceStart2 = 0 * 60 * 60;
		private const int SilenceEnd2 = 9 * 60 * 60;
		public static bool IosPermissionGranted { get; private set; }
		/// <summary>
		/// Types the player switched off; Schedule skips them, but they still pass through the
		/// filters and count toward the same-type history.
		/// </summary>
		public static HashSet<PushNotificationType> DisabledNotifications = new HashSet<PushNotificationType>();

		public static void SetNotificationSettings(IList<PushNotificationType> disabledNotifications, bool iosPermissionGranted)
		{
			// Copies the list into a fresh set, so later changes to the caller's list have no
			// effect here.
			DisabledNotifications = new HashSet<PushNotificationType>(disabledNotifications);
			IosPermissionGranted = iosPermissionGranted;
		}

		public static void RegisterForNotifications()
		{
			return;
		}

		public static void RequestNotifications()
		{
			return;
		}

		/// <summary>
		/// One pending notification. delaySeconds is mutable because FilterNightTime pushes it out
		/// of quiet hours; a null substitution means the text is localized without a parameter, and
		/// action has the form "KIND|id" read by PushNotificationClicked.
		/// </summary>
		class Notification
		{
			public readonly PushNotificationType type;
			public int delaySeconds;
			public readonly string action;
			public readonly string substitution;

			public Notification(PushNotificationType type, int delaySeconds, string action = null) : this(type, null, delaySeconds, action)
			{
			}

			public Notification(PushNotificationType type, string substitution, int delaySeconds, string action = null)
			{
				this.type = type;
				this.substitution = substitution;
				this.delaySeconds = delaySeconds;
				this.action = action;
			}
		}

		/// <summary>
		/// Warns one day before premium ends. Example: premium ending three days from now gives a
		/// delay of two days; if less than a day remains, nothing is added.
		/// </summary>
		private static IEnumerable<Notification> GetPremium()
		{
			var notifications = new List<Notification>();
			if (!Main.Instance.Session.PremiumState.IsPremiumActive())
			{
				return notifications;
			}
			var expireTime = Main.Instance.Session.PremiumState.EndTimeInSeconds - SilenceEnd1;
			if (expireTime <= GameTime.ServerTime)
			{
				return notifications;
			}
			var delay = expireTime - GameTime.ServerTime;
			notifications.Add(new Notification(PushNotificationType.PREMIUM_ACCOUNT_WILL_EXPIRE_SOON, delay));
			return notifications;
		}

		/// <summary>
		/// For each active contract, adds an expiry notice, plus a warning one day earlier when
		/// more than a day is left. Example: 90000 seconds left gives warnings at 3600 and 90000.
		/// </summary>
		private static IEnumerable<Notification> GetAutoClicker()
		{
			var notifications = new List<Notification>();
			var location = Game.Instance.Location;
			foreach (var autoClicker in location.AutoClickers)
			{
				if (!autoClicker.Contract.IsActive())
				{
					continue;
				}
				var secondsLeft = autoClicker.Contract.GetSecondsLeft();
				if (secondsLeft > SilenceEnd1)
				{
					notifications.Add(new Notification(PushNotificationType.AUTO_CLICKER_CONTRACT_EXPIRES_SOON, secondsLeft - SilenceEnd1, "SHOW_AUTO_CLICKER|" + autoClicker.Id));
				}
				notifications.Add(new Notification(PushNotificationType.AUTO_CLICKER_CONTRACT_EXPIRED, secondsLeft, "SHOW_AUTO_CLICKER|" + autoClicker.Id));
			}
			return notifications;
		}

		/// <summary>
		/// PORTAL_AVAILABLE is added when the throne room allows the portal; PORTAL_BATTLES_CLOSED
		/// only while battles are open and at least one SOUL is held. CreatePortalNotification
		/// returns null for past times, hence the null checks.
		/// </summary>
		private static IEnumerable<Notification> GetPortal()
		{
			var notifications = new List<Notification>();
			var location = Game.Instance.Location;
			var portal = Main.Instance.Session.TravelMap.Portal;
			if (portal.IsAvailableByThroneRoom())
			{
				var notification = CreatePortalNotification(PushNotificationType.PORTAL_AVAILABLE, portal);
				if (notification != null)
				{
					notifications.Add(notification);
				}
			}
			if (!portal.IsBattlesAvailable())
			{
				return notifications;
			}
			if (!location.OurResources.HasEnoughResource(ResourceType.SOUL, 1))
			{
				return notifications;
			}
			var n = CreatePortalNotification(PushNotificationType.PORTAL_BATTLES_CLOSED, portal);
			if (n != null)
			{
				notifications.Add(n);
			}
			return notifications;
		}

		private static IEnumerable<Notification> GetSendUnitsToBarracks()
		{
			var notifications = new List<Notification>();
			var location = Game.Instance.Location;
			var barracks = location.Rooms.GetRoomByType(Sh.Settings.Room.Types.Type.BARRACKS);
			// Nothing to suggest if there is no barracks with a free slot, or no hospital that
			// heals and holds workers.
			if (barracks == null || barracks.GetWorkers().Full())
			{
				return notifications;
			}
			var roomWithHeal = location.Rooms.GetRoomByType(Sh.Settings.Room.Types.Type.HOSPITAL);
			if (roomWithHeal == null || !roomWithHeal.Room.HasHealSettings || roomWithHeal.GetWorkers().Empty())
			{
				return notifications;
			}
			foreach (var worker in roomWithHeal.GetWorkers())
			{
				var currentHealth = worker.GetStats().GetCurrent(UnitStat.HEALTH).ExactInt();
				var maxHealth = worker.GetStats().GetBaseWithModifiers(UnitStat.HEALTH).ExactInt();
				var workerHealSettings = roomWithHeal.Room.HealSettings;
				// Missing health divided by health healed per interval, times the interval.
				// Example: 50 missing, Value 10, Interval 30 gives 150 seconds; the floor below
				// keeps it at least 60.
				var delay = Mathf.CeilToInt((float)(maxHealth - currentHealth) / workerHealSettings.Value * workerHealSettings.Interval);
				delay = Mathf.Max(delay, 60);
				notifications.Add(new Notification(PushNotificationType.CAN_SEND_UNIT_TO_BARRACKS, worker.UnitName, delay, "SHOW_UNIT|" + worker.Id));
			}
			return notifications;
		}

		private static IEnumerable<Notification> GetChildBirth()
		{
			var notifications = new List<Notification>();
			var location = Game.Instance.Location;
			foreach (var unit in location.Units)
			{
				if (!unit.IsPregnant())
				{
					continue;
				}
				var informer = unit.GetPregnancy();
				var leftTime = informer.GetLeftTime();

				// Pregnancies already due are skipped; they would be dropped by the five-second
				// cut anyway.
				if (leftTime <= 0)
				{
					continue;
				}
				notifications.Add(new Notification(PushNotificationType.BIRTH, unit.UnitName, leftTime, "SHOW_UNIT|" + unit.Id));
			}
			return notifications;
		}

		private static IEnumerable<Notification> GetChildMaturing()
		{
			var notifications = new List<Notification>();
			var location = Game.Instance.Location;
			foreach (var child in location.Units)
			{
				if (!child.IsChild())
				{
					continue;
				}
				var informer = child.GetChildhood();
				if (informer == null)
				{
					continue;
				}
				// Remaining childhood is total duration minus time elapsed; finished or missing
				// childhood gives no notice.
				var leftTime = informer.GetTotalDuration() - informer.GetCurrentDuration();
				if (leftTime <= 0)
				{
					continue;
				}
				notifications.Add(new Notification(PushNotificationType.MATURING, child.UnitName, leftTime, "SHOW_UNIT|" + child.Id));
			}
			return notifications;
		}

		private static IEnumerable<Notification> GetTrainingComplete()
		{
			var notifications = new List<Notification>();
			var location = Game.Instance.Location;
			// Longest remaining time of any auto clicker contract, or 0 without auto clickers.
			var maxAutoClickerSecondsLeft = 0;
			if (location.AutoClickers != null && location.AutoClickers.Any())
			{
				maxAutoClickerSecondsLeft = Game.Instance.Location.AutoClickers.Max(a => a.Contract.GetSecondsLeft());
			}

			foreach (var unit in location.Units)
			{
				if (!unit.IsTraining())
				{
					continue;
				}
				if (unit.TrainInfo.TrainCompleted())
				{
					continue;
				}
				var secondsLeft = unit.TrainInfo.Duration - (GameTime.ServerTime - unit.TrainInfo.GetTrainStartTime());
				// Training that ends while some auto clicker contract is still running is not
				// announced, nor training already overdue.
				if (secondsLeft <= 0 || secondsLeft <= maxAutoClickerSecondsLeft)
				{
					continue;
				}
				notifications.Add(new Notification(PushNotificationType.TRAINING, unit.UnitName, secondsLeft, "SHOW_UNIT|" + unit.Id));
			}
			return notifications;
		}

		private static IEnumerable<Notification> GetStorageFilled()
		{
			var notifications = new List<Notification>();
			var location = Game.Instance.Location;
			var maxAutoClickerSecondsLeft = 0;
			if (location.AutoClickers != null && location.AutoClickers.Any())
			{
				maxAutoClickerSecondsLeft = Game.Instance.Location.AutoClickers.Max(a => a.Contract.GetSecondsLeft());
			}
			// Storage warnings are produced only while some auto clicker contract has time left.
			if (maxAutoClickerSecondsLeft <= 0)
			{
				return notifications;
			}
			var productionDict = new Dictionary<ResourceType, int>();
			foreach (var roomObject in location.Rooms)
			{
				if (roomObject == null)
				{
					continue;
				}
				var buildStateHolder = roomObject.GetBuildState();
				// Rooms whose build state component is disabled, and non-production rooms, are
				// left out of the totals.
				if (buildStateHolder != null && !buildStateHolder.isActiveAndEnabled ||
				    roomObject.Room.Type != Sh.Settings.Room.Types.Type.PRODUCTION)
				{
					continue;
				}
				var producer = roomObject.GetComponent<RoomResourceProducer>();
				if (producer == null)
				{
					continue;
				}
				var date = producer.GetProducibleResource();
				var productionInHour = producer.GetCurrentProductionInHour();
				int val;
				// TryGetValue leaves val at 0 for a resource not yet seen, so hourly output
				// accumulates per resource across rooms.
				productionDict.TryGetValue(date, out val);
				productionDict[date] = productionInHour + val;
			}
			var resources = Game.Instance.Location.OurResources;
			foreach (var productionPair in productionDict)
			{
				var resource = productionPair.Key;
				var resourceHour = productionPair.Value;

				var current = resources.Current[resource];
				var max = resources.Max[resource];
				var delta = max - current;
				// Seconds until storage is full at the summed hourly rate. Example: 500 free space
				// and 1000 per hour gives 1800 seconds; it is kept only if it falls within the
				// longest auto clicker contract.
				var delay = (int)((float)delta / resourceHour * 3600f);
				if (delay <= 0 || maxAutoClickerSecondsLeft < delay)
				{
					continue;
				}
				notifications.Add(new Notification(PushNotificationType.STORAGE_FILLED, delay));
			}
			return notifications;
		}

		private static IEnumerable<Notification> GetRoomUpgradeConstructAndProduction()
		{
			var notifications = new List<Notification>();
			var location = Game.Instance.Location;
			var maxAutoClickerSecondsLeft = 0;
			if (location.AutoClickers != null && location.AutoClickers.Any())
			{
				maxAutoClickerSecondsLeft = Game.Instance.Location.AutoClickers.Max(a => a.Contract.GetSecondsLeft());
			}

			foreach (var roomObject in location.Rooms)
			{
				if (roomObject == null)
				{
					continue;
				}
				var buildState = roomObject.GetBuildState();
				// Rooms under construction report CONSTRUCT or, for any other build type, UPGRADE,
				// with the localized room name; the production check below still runs for them.
				if (buildState != null && buildState.UnderConstruction())
				{ 
					if (buildState.GetBuildType() == ServerInteraction.RoomEntry.Types.BuildType.CONSTRUCT)
					{
						notifications.Add(new Notification(PushNotificationType.CONSTRUCTION, Localization.Get(roomObject.Room.Name), buildState.SecondsLeft(), "SHOW_ROOM|" + roomObject.Id));
					}
					else
					{
						notifications.Add(new Notification(PushNotificationType.UPGRADE, Localization.Get(roomObject.Room.Name), buildState.SecondsLeft(), "SHOW_ROOM|" + roomObject.Id));
					}
				}

				if (buildState != null && !buildState.isActiveAndEnabled)
				{
					continue;
				}

				if (roomObject.Room.Type != Sh.Settings.Room.Types.Type.PRODUCTION)
				{
					continue;
				}
				var producer = roomObject.GetComponent<RoomResourceProducer>();
				if (producer == null)
				{
					continue;
				}
				var capacity = producer.Article.Capacity;
				var current = producer.GetCurrentValueByType(producer.Article.ProducibleResource);
				var delta = capacity - current;

				var productionPerHour = producer.GetCurrentProductionInHour();
				// Seconds until the room's own buffer is full, shifted by the longest auto clicker
				// contract. Example: capacity 200, current 50, 300 per hour gives 1800 plus that
				// contract time.
				var secondsToMax = (int)((float)delta / productionPerHour * 3600f) + maxAutoClickerSecondsLeft;

				// A result of int.MaxValue or 0 is skipped instead of being scheduled.
				if (secondsToMax == int.MaxValue || secondsToMax == 0)
				{
					continue;
				}

				notifications.Add(new Notification(PushNotificationType.PRODUCTION, Localization.Get(roomObject.Room.Name), secondsToMax, "SHOW_ROOM|" + roomObject.Id));
			}
			return notifications;
		}

		public static void OnApplicationPause()
		{
			// Needs a fully loaded location; otherwise nothing is scheduled and notifications
			// posted earlier stay as they are.
			if (Game.Instance == null || Game.Instance.Location == null || Game.Instance.Location.Rooms == null ||
			    Game.Instance.Location.Units == null)
			{
				return;
			}
			// Only the player's own normal location produces notifications.
			if (Game.Instance.Location.Type != LocationType.OurNormal)
			{
				return;
			}
			var notifications = new List<Notification>();

			notifications.AddRange(GetPremium());
			notifications.AddRange(GetRoomUpgradeConstructAndProduction());
			notifications.AddRange(GetStorageFilled());
			notifications.AddRange(GetTrainingComplete());
			notifications.AddRange(GetChildMaturing());
			notifications.AddRange(GetChildBirth());
			notifications.AddRange(GetSendUnitsToBarracks());
			notifications.AddRange(GetPortal());
			notifications.AddRange(GetAutoClicker());
			notifications.AddRange(GetTrainMaxLevelAchieved());
			ScheduleAll(notifications);
		}

		/// <summary>
		/// Estimates when auto clicker training lifts a unit's trained stat to its cap, only if
		/// that happens before the longest contract ends.
		/// </summary>
		private static IEnumerable<Notification> GetTrainMaxLevelAchieved()
		{
			var notifications = new List<Notification>();
			var location = Game.Instance.Location;
			if (location.AutoClickers == null || !location.AutoClickers.Any())
			{
				return notifications;
			}
			var maxAutoClickerSecondsLeft = Game.Instance.Location.AutoClickers.Max(a => a.Contract.GetSecondsLeft());

			foreach (var unit in location.Units)
			{
				if (unit.TrainInfo == null || unit.TrainInfo.Stat == UnitStat.NONE)
				{
					continue;
				}
				var currentValue = unit.GetStats().GetBase(unit.TrainInfo.Stat).ExactInt();
				// Units already at the room cap or at the unit cap are skipped.
				if (currentValue >= unit.TrainInfo.GetRoomTrainCap() || currentValue == unit.TrainInfo.GetUnitTrainCap())
				{
					continue;
				}
				var leftTime = unit.TrainInfo.GetLeftTime();
				var isSuccess = false;
				var trainRoom = unit.TrainInfo.TrainingRoom;
				// Steps the stat one level at a time, adding the duration of the first
				// TrainDurationsList record whose ToValue exceeds the new value. Example: value 8,
				// room cap 10, 100 seconds left and records adding 200 per level: at 9 the time
				// becomes 300; at 10 the cap is reached with 300 seconds, success if the contract
				// lasts at least that long. Running out of records or past the contract gives no
				// notice.
				while (true)
				{
					currentValue++;
					if (leftTime > maxAutoClickerSecondsLeft)
					{
						break;
					}
					if (currentValue >= unit.TrainInfo.GetRoomTrainCap() || currentValue == unit.TrainInfo.GetUnitTrainCap())
					{
						isSuccess = true;
						break;
					}
					var timeRecord = trainRoom.TrainDurationsList.FirstOrDefault(item => item.ToValue > currentValue);
					if (timeRecord == null)
					{
						break;
					}
					leftTime += timeRecord.Duration;
				}
				if (!isSuccess)
				{
					continue;
				}
				notifications.Add(new Notification(PushNotificationType.AUTO_CLICKER_TRAIN_MAX_LEVEL_ACHIEVED, unit.UnitName, leftTime, "SHOW_UNIT|" + unit.Id));
			}
			return notifications;
		}

		public static void OnApplicationFocus()
		{
			// Clears every scheduled notification when the player returns, so none fire during
			// play.
			CancelAll();
		}

		private static Notification CreatePortalNotification(PushNotificationType type, Sh.Portal.PortalController portal)
		{
			int secondsLeft;
			switch (type)
			{
				case PushNotificationType.PORTAL_AVAILABLE:
					secondsLeft = portal.GetNextOpenTime() - GameTime.ServerTime;
					break;
				case PushNotificationType.PORTAL_BATTLES_CLOSING:
					// PORTAL_BATTLES_CLOSING fires at three quarters of the scoop duration limit
					// after opening; PORTAL_BATTLES_CLOSED at the full limit.
					var closingDuration = (int) (DataHelper.Portal.GetScoopDurationLimit() * 0.75f);
					secondsLeft = portal.GetOpenTime() + closingDuration - GameTime.ServerTime;
					break;
				case PushNotificationType.PORTAL_BATTLES_CLOSED:
					secondsLeft = portal.GetOpenTime() + DataHelper.Portal.GetScoopDurationLimit() - GameTime.ServerTime;
					break;
				default:
					Sh.Utils.Log.Logger.Error(string.Format("Portal notification of type {0} is not implemented!", type));
					return null;
			}
			// Past or current times give null, which callers must handle.
			return secondsLeft > 0 ? new Notification(type, secondsLeft) : null;
		}

		private static void CancelAll()
		{
			// Calls the static cancelAllNotifications method of the native Android plugin class.
			var cls = new AndroidJavaClass("com.my.hustlecastle.PushNotifications");
			cls.CallStatic("cancelAllNotifications");
		}

		/// <summary>
		/// Reads the stored history, JSON of the form {"data":[{"type":n,"time":t}]}, with t a UTC
		/// time in seconds.
		/// </summary>
		private static Dictionary<PushNotificationType, int> LoadNotificationTypeToLastTime()
		{
			var data = JSONNode.Parse(SharedData.Common.LoadString("notificationTypeToLastTime", string.Empty));
			var dict = new Dictionary<PushNotificationType, int>();
			if (data != null && data["data"] != null)
			{
				var array = data["data"].AsArray;
				foreach (var item in array)
				{
					var time = item["time"].AsInt;
					// Entries at or after the current UTC time, which had not fired yet, are
					// dropped, so only times already passed count as history.
					if (time >= GameTime.Utc)
					{
						continue;
					}
					dict.Add((PushNotificationType) item["type"].AsInt, time);
				}
			}
			return dict;
		}

		private static void SaveNotificationTypeToLastTime(Dictionary<PushNotificationType, int> notificationTypeToLastTime)
		{
			// Writes the dictionary back in the format read by LoadNotificationTypeToLastTime;
			// each type appears once since keys are unique.
			var array = new JSONArray();
			foreach (var pair in notificationTypeToLastTime)
			{
				JSONNode entry = new JSONClass();
				entry["type"] = new JSONDataInt((int) pair.Key);
				entry["time"] = new JSONDataInt(pair.Value);
				array.Add(entry);
			}
			JSONNode savedObj = new JSONClass();
			savedObj["data"] = array;
			SharedData.Common.SaveString("notificationTypeToLastTime", savedObj.ToString());
		}

		/// <summary>
		/// Keeps a notification only if it fires at least sameTypePeriod after the last recorded
		/// time for its type, and records its fire time. The list is sorted by delay, so the
		/// earliest of each type wins and later ones within the period are removed. Example: period
		/// 4 hours, two TRAINING notices at 1 and 3 hours: the first is kept and recorded, the
		/// second is removed.
		/// </summary>
		private static void FilterSameTypes(ICollection<Notification> notifications)
		{
			var dataChanged = false;
			var notificationTypeToLastTime = LoadNotificationTypeToLastTime();
			var sameTypePeriod = SecondsBetweenSameTypes; // fallback, intended to fail silently
			if (DataHelper.GetPushNotificationSettings != null)
			{
				// Server settings, when present, override the fallback period.
				sameTypePeriod = DataHelper.GetPushNotificationSettings.SameTypeShowInterval;
			}
			var filtered = new List<Notification>();
			foreach (var notification in notifications)
			{
				// not present or passed
				if (!notificationTypeToLastTime.ContainsKey(notification.type) || notificationTypeToLastTime[notification.type] + sameTypePeriod <= (GameTime.Utc + notification.delaySeconds))
				{
					notificationTypeToLastTime[notification.type] = GameTime.Utc + notification.delaySeconds;
					dataChanged = true;
				}
				else
				{
					filtered.Add(notification);
				}
			}
			if (dataChanged)
			{
				SaveNotificationTypeToLastTime(notificationTypeToLastTime);
			}
			// actually filter
			filtered.ForEach(notification =>
			{
				notifications.Remove(notification);
			});
		}

		private static void FilterAnyTypes(IList<Notification> notifications)
		{
			var latestTime = int.MaxValue;
			var anyTypePeriod = SecondsBetweenAnyTypes; // fallback, intended to fail silently
			if (DataHelper.GetPushNotificationSettings != null)
			{
				anyTypePeriod = DataHelper.GetPushNotificationSettings.AnyTypeShowInterval;
			}
			var filtered = new List<Notification>();
			// Walks from the latest notification back, keeping one only if it fires more than
			// anyTypePeriod before the last kept one. Example: delays 100, 2000, 4000 with a 3600
			// period keep 4000, drop 2000 (2000 apart), keep 100 (3900 apart).
			for (var i = notifications.Count - 1; i >= 0; i--)
			{
				if (latestTime - notifications[i].delaySeconds > anyTypePeriod)
				{
					latestTime = notifications[i].delaySeconds;
				}
				else
				{
					filtered.Add(notifications[i]);
				}
			}
			filtered.ForEach(notification =>
			{
				notifications.Remove(notification);
			});
		}

		/// <summary>
		/// Checks each fire time against local quiet hours. The earliest one in quiet hours is
		/// moved to 09:00; every later one in quiet hours is removed, so at most one arrives at
		/// that time.
		/// </summary>
		private static void FilterNightTime(ICollection<Notification> notifications)
		{
			var delete = new List<Notification>();
			var effected = false;
			foreach (var notification in notifications)
			{
				var dateTime = DateTime.Now;
				dateTime = dateTime.AddSeconds(notification.delaySeconds);
				// Local time of day when the notification would fire, in seconds since midnight.
				var timeOfDay = (int)dateTime.TimeOfDay.TotalSeconds;
				if ((timeOfDay >= SilenceStart1 && timeOfDay <= SilenceEnd1) || (timeOfDay >= SilenceStart2 && timeOfDay <= SilenceEnd2))
				{
					if (effected)
					{
						delete.Add(notification);
					}
					else
					{
						effected = true;
						if (timeOfDay >= SilenceStart1 && timeOfDay <= SilenceEnd1)
						{
							// Moves a late-evening time to 09:00 next morning. Example: 23:30
							// (84600) adds 1800 to midnight plus 32400, 34200 in all.
							notification.delaySeconds += (SilenceEnd2 + (SilenceEnd1 - timeOfDay));
						}
						else
						{
							// Moves an early-morning time to 09:00 the same morning. Example:
							// 02:00 (7200) adds 25200.
							notification.delaySeconds += (SilenceEnd2 - timeOfDay);
						}
					}
				}
			}
			delete.ForEach(notification =>
			{
				notifications.Remove(notification);
			});
		}

		private static void ScheduleAll(List<Notification> notifications)
		{
			// Pending notifications are cancelled first, so an empty result still leaves nothing
			// scheduled.
			CancelAll();
			if (notifications == null || notifications.Count == 0)
			{
				return;
			}
			// Sorting by delay must come before the filters: FilterSameTypes keeps the earliest
			// per type and FilterNightTime keeps the earliest in quiet hours.
			notifications.Sort((notification1, notification2) => notification1.delaySeconds.CompareTo(notification2.delaySeconds));
			// Notifications due within five seconds are dropped.
			notifications.RemoveAll(notification => notification.delaySeconds < 5);
			// the order implies priority
			FilterSameTypes(notifications);
			if (notifications.Count == 0)
			{
				return;
			}
			FilterAnyTypes(notifications);
			if (notifications.Count == 0)
			{
				return;
			}
			FilterNightTime(notifications);
			if (notifications.Count == 0)
			{
				return;
			}
			notifications.ForEach(Schedule);
		}

		private static void Schedule(Notification notification)
		{
			if (notification == null)
			{
				return;
			}
			if (DisabledNotifications.Contains(notification.type))
			{
				return;
			}
			// Types with no settings entry are not posted.
			var setting = DataHelper.PushNotifications.Get(notification.type);
			if (setting == null)
			{
				return;
			}
			var cls = new AndroidJavaClass("com.my.hustlecastle.PushNotifications");
			// The text is localized with the substitution, such as a unit or room name, when one
			// was given.
			var text = notification.substitution == null ? Localization.Get(setting.Text) : Localization.Get(setting.Text, notification.substitution);
			// Posts through the native plugin with title, text, delay in seconds, click action and
			// the Android channel from the settings.
			cls.CallStatic("postNotification", Localization.Get(setting.Title), text, notification.delaySeconds, notification.action, setting.AndroidPushNotificationChannel);
		}

		public static void PushNotificationClicked(string action)
		{
			// Accepts only "SHOW_ROOM|id", "SHOW_UNIT|id" or "SHOW_AUTO_CLICKER|id"; anything else
			// is ignored. int.Parse throws if the id is not a number.
			var actionParts = action.Split('|');
			if (actionParts.Length != 2 || actionParts[0] != "SHOW_ROOM" && actionParts[0] != "SHOW_UNIT" && actionParts[0] != "SHOW_AUTO_CLICKER")
			{
				return;
			}
			var id = int.Parse(actionParts[1]);
			Vector3 cameraTweenTarget;
			if (actionParts[0] == "SHOW_ROOM")
			{
				var room = Game.Instance.Location.Rooms.GetRoomById(id);
				if (room == null)
				{
					return;
				}
				cameraTweenTarget = room.GetCenter();
			}
			else if (actionParts[0] == "SHOW_UNIT")
			{
				var unit = Game.Instance.Location.Units.GetUnitById(id);
				if (unit == null)
				{
					return;
				}
				cameraTweenTarget = unit.transform.position;
			}
			else if (actionParts[0] == "SHOW_AUTO_CLICKER")
			{
				var autoClicker = Game.Instance.Location.AutoClickers.GetExistsAutoClicker(id);
				if (autoClicker == null)
				{
					return;
				}
				cameraTweenTarget = autoClicker.transform.position;
			}
			else
			{
				return;
			}

			// The target position is captured now, but the one-second camera tween is queued to
			// run after the location is loaded.
			AfterLocationLoadedCommands.Do(() =>
			{
				var cameraNavigator = Game.Instance.CameraNavigator;
				cameraNavigator.TweenTo(cameraTweenTarget, 1f);
			});
		}
	}
}
