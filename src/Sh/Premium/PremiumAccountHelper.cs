/*
 * PremiumAccountHelper merges premium account features into one integrator per feature type. It
 * also tracks the throne room grade of the player's own location to decide whether premium info is
 * shown. PremiumState holds the premium end time and raises PremiumChanged on Init and once when
 * UpdateGameTime sees the premium expire.
 */
using System;
using System.Collections.Generic;
using Sh.Festivals;
using Sh.Settings;
using Sh.Utils.Log;
using FeatureType = Sh.Settings.LocationFeature.Types.FeatureType;

namespace Sh.Premium
{
	public class PremiumAccountHelper
	{
		private readonly Dictionary<FeatureType, LocationFeatureIntegrator> _integrators;

		private bool _initialized;
		private int _currentThroneGradeRoom;

		public PremiumAccountHelper()
		{
			_integrators = new Dictionary<FeatureType, LocationFeatureIntegrator>();
		}

		/// <summary>
		/// Logs an error and returns null when the type is unknown; it also returns null when the
		/// stored integrator is not a T.
		/// </summary>
		public T GetFeature<T>(FeatureType featureType) where T : LocationFeatureIntegrator
		{
			if (_integrators.ContainsKey(featureType))
			{
				return _integrators[featureType] as T;
			}

			Logger.Error("can't find FeatureAggregator with type " + featureType);
			return null;
		}

		public bool HasFeature(FeatureType featureType)
		{
			return _integrators.ContainsKey(featureType);
		}

		/// <summary>
		/// Existing integrators are reused, so features from repeated calls accumulate. New ones
		/// are created with empty callbacks.
		/// </summary>
		public void SetData(PremiumAccount account)
		{
			_initialized = true;

			foreach (LocationFeature feature in account.FeaturesList)
			{
				LocationFeatureIntegrator integrator;

				if (!_integrators.TryGetValue(feature.Type, out integrator))
				{
					integrator = LocationFeatureIntegrator.Create(feature.Type, a => { }, a => { });
					_integrators.Add(integrator.GetFeatureType(), integrator);
				}

				integrator.AddFeature(feature, int.MaxValue, LocationFeatureIntegrator.FeatureSource.Premium, false);
			}

			AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded += OnOurLocationCreated;
		}

		/// <summary>
		/// Acts only for the player's normal location; the throne grade then follows construction
		/// events until the location is destroyed.
		/// </summary>
		private void OnOurLocationCreated()
		{
			if (Game.IsOurNormalLocation())
			{
				_currentThroneGradeRoom = Game.Instance.Location.Rooms.GetThroneRoomGrade();
				Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnRoomConstructionComplete;

				AfterLocationLoadedCommands.Instance.BeforeLocationDestruction += OnBeforeLocationDestroyed;
			}
		}

		private void OnBeforeLocationDestroyed()
		{
			if (Game.IsOurNormalLocation())
			{
				AfterLocationLoadedCommands.Instance.BeforeLocationDestruction -= OnBeforeLocationDestroyed;
				Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnRoomConstructionComplete;
			}
		}

		private void OnRoomConstructionComplete(Rooms.RoomBase room)
		{
			if (room.Room.Type == Settings.Room.Types.Type.THRONE)
			{
				_currentThroneGradeRoom = room.Room.Grade;
			}
		}

		/// <summary>
		/// Drops all integrators and the location-loaded handler.
		/// </summary>
		public void Clear()
		{
			_integrators.Clear();

			AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded -= OnOurLocationCreated;
		}

		public bool IsInitialized()
		{
			return _initialized;
		}

		public bool IsShowPremiumInfo()
		{
			return _currentThroneGradeRoom >= DataHelper.GlobalSettings.PremiumSettings.MinLevelThroneRoomToshowPremium;
		}
	}

	public class PremiumState : ITimeDependentBehaviour
	{
		private int _id;
		private bool _isPurchased;

		private bool _premiumExpiredWithinSession = false;
		private bool _initialize;

		public int EndTimeInSeconds { get; private set; } 
		public int Id { get { return _id; } }

		public event Action PremiumChanged;

		public void Init(PremiumAccount account, int endTime, bool purchased)
		{
			_id = account.Id;
			this.EndTimeInSeconds = endTime;
			_initialize = true;
			_premiumExpiredWithinSession = false;
			// Combined with OR, so once purchased the flag stays true across later Init calls.
			_isPurchased |= purchased;

			if (PremiumChanged != null)
			{
				PremiumChanged();
			}
		}

		public bool IsPremiumPurchased()
		{
			return _isPurchased;
		}

		public bool IsPremiumActive()
		{
			return GetTimeToEnd() > 0;
		}

		/// <summary>
		/// True when an end time exists but the premium is no longer active.
		/// </summary>
		public bool IsPremiumWasExpired()
		{
			if (IsPremiumActive())
				return false;
			return EndTimeInSeconds > 0;
		}

		/// <summary>
		/// Returns 0 when the end time has passed or is 0; otherwise the seconds left, e.g. end
		/// 1000 at time 940 gives 60.
		/// </summary>
		public int GetTimeToEnd()
		{	
			if (EndTimeInSeconds < GameTime.ServerTime)
				return 0;
			return this.EndTimeInSeconds == 0 ? 0 : this.EndTimeInSeconds - GameTime.ServerTime;
		}

		/// <summary>
		/// Id 0 means no account. Once time runs out, PremiumChanged fires once, until Init clears
		/// the flag.
		/// </summary>
		public void UpdateGameTime()
		{
			if (Id == 0)
			{
				return;
			}

			if (_premiumExpiredWithinSession)
			{
				return;
			}

			if (GetTimeToEnd() <= 0)
			{
				_premiumExpiredWithinSession = true;

				if (PremiumChanged != null)
				{
					PremiumChanged();
				}
			}
		}

		public TimeDependentType GetTimeDependentType()
		{
			return TimeDependentType.SessionBehaviour;
		}

		public int GetTimeDependentId()
		{
			return TimeDependentId.PremiumState;
		}

		public bool IsInitialized
		{
			get
			{
				return _initialize;
			}
		}
	}
}
