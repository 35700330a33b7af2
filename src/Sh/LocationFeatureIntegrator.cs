/*
 * Keeps the timed location features of a single feature type and reports changes through two
 * optional callbacks. Create picks a subclass from the type, and unlisted types get this plain
 * base class. AddFeature stores at most one entry per source. Update drops entries whose end time
 * has been reached. Each removal pass is wrapped in a before-change call and a changed call.
 * Subclasses read the shared _features list and can react through ApplyFeature.
 */
namespace Sh {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Settings;
	using Utils.Log;
	
	public class LocationFeatureIntegrator {
		public enum FeatureSource {
			None,
			Premium
		}
		
		/// <summary>
		/// One held feature, its source, and the server time at which it stops applying.
		/// </summary>
		protected class FeatureByTime {
			internal int               _endTime;
			internal LocationFeature   _feature;
			internal FeatureSource     _source;


			internal FeatureByTime(int endTime, LocationFeature feature, FeatureSource source) {
				_endTime = endTime;
				_feature = feature;
				_source = source;
			}
		}

		/// <summary>
		/// Shared with subclasses, which read it to compute their values. AddFeature keeps at most
		/// one entry per FeatureSource.
		/// </summary>
		protected List<FeatureByTime> _features;

		private readonly LocationFeature.Types.FeatureType _type;

		private readonly Action<LocationFeature.Types.FeatureType> _onFeatureChanged;
		private readonly Action<LocationFeature.Types.FeatureType> _onBeforeFeatureChange;

		protected LocationFeatureIntegrator(
			LocationFeature.Types.FeatureType type,
			Action<LocationFeature.Types.FeatureType> onFeatureChanged,
			Action<LocationFeature.Types.FeatureType> onBeforeFeatureChange
		) {
			_type = type;
			_features = new List<FeatureByTime>();

			_onFeatureChanged = onFeatureChanged;
			_onBeforeFeatureChange = onBeforeFeatureChange;
		}


		public static LocationFeatureIntegrator Create(
			LocationFeature.Types.FeatureType type,
			Action<LocationFeature.Types.FeatureType> onFeatureChanged,
			Action<LocationFeature.Types.FeatureType> onBeforeFeatureChange
		) {
			switch (type) {
				case LocationFeature.Types.FeatureType.ADDITIONAL_RESOURCES_FROM_PVE:
				case LocationFeature.Types.FeatureType.ADDITIONAL_RESOURCES_FROM_PVP:
					return new BonusResourcesCoefficients(type, onFeatureChanged, onBeforeFeatureChange);

				case LocationFeature.Types.FeatureType.ADDITIONAL_FRIENDS_GIFT:
				case LocationFeature.Types.FeatureType.ADDITIONAL_SPELL_PRODUCTION_SLOTS:
				case LocationFeature.Types.FeatureType.ADDITIONAL_HAPPINESS:
					return new AdditionalValueFeatureIntegrator(type, onFeatureChanged, onBeforeFeatureChange);

				case LocationFeature.Types.FeatureType.BUILD_TIME_REDUCTION:
				case LocationFeature.Types.FeatureType.CRAFT_TIME_REDUCTION:
				case LocationFeature.Types.FeatureType.SPELL_PRODUCTION_TIME_REDUCTION:
				case LocationFeature.Types.FeatureType.SPELL_UPGRADE_TIME_REDUCTION:
				case LocationFeature.Types.FeatureType.CRAFT_PIECE_DIFFUSE_TIME_REDUCTION:
					return new TimeReductionFeatureIntegrator(type, onFeatureChanged, onBeforeFeatureChange);

				case LocationFeature.Types.FeatureType.LOCATION_RESOURCES_SAFE:
					return new LocationResourcesSafeFeatureIntegrator(type, onFeatureChanged, onBeforeFeatureChange);
					
				default:
					return new LocationFeatureIntegrator(type, onFeatureChanged, onBeforeFeatureChange);
			}
		}


		/// <summary>
		/// A feature of a different type is logged and ignored. If the source already has an entry,
		/// only that entry's end time is replaced. The stored feature object is kept, and no
		/// callbacks fire in that case.
		/// </summary>
		public void AddFeature(LocationFeature feature, int time, FeatureSource source, bool dispatchChanges) {
			if (feature.Type != _type) {
				global::Sh.Utils.Log.Logger.Error("Incorrect feature type to aggregate ! " + _type);
				return;
			}

			if (_features.Any(item => item._source == source)) {
				FeatureByTime existFeature = _features.Find(item => item._source == source);
				existFeature._endTime = time;
				return;
			}

			// With dispatchChanges false, ApplyFeature and both callbacks are skipped for the add
			// itself. Update can still fire them if something expires.
			if (dispatchChanges) {
				DispatchBeforeChange();
			}

			_features.Add(new FeatureByTime(time, feature, source));
			// Runs right after the add, so a feature whose time is already at or before server
			// time is removed again at once. For example, time 100 at server time 100 is removed,
			// and Update fires its own callback pair.
			Update();

			if (dispatchChanges) {
				// The subclass hook runs after expired entries are pruned and before listeners
				// hear of the change.
				ApplyFeature();
				DispatchChanged();
			}
		}

		private void DispatchBeforeChange() {
			if (_onBeforeFeatureChange != null) {
				_onBeforeFeatureChange(_type);
			}
		}

		private void DispatchChanged() {
			if (_onFeatureChanged != null) {
				_onFeatureChanged(_type);
			}
		}


		public LocationFeature.Types.FeatureType GetFeatureType() {
			return _type;
		}

		/// <summary>
		/// An entry ends once server time reaches its end time. The check is inclusive, so endTime
		/// 100 expires at ServerTime 100. The entries are copied out first so the list is not
		/// changed while it is enumerated. The callbacks fire only when at least one entry is
		/// removed.
		/// </summary>
		public void Update() {
			List<FeatureByTime> outdatedFeatures = new List<FeatureByTime>();
			outdatedFeatures.AddRange(_features.Where(feature => {
				return feature._endTime <= GameTime.ServerTime; 
			}));

			if (outdatedFeatures.Any()) {
				DispatchBeforeChange();
			}

			foreach (FeatureByTime outdatedFeature in outdatedFeatures) {
				_features.Remove(outdatedFeature);
			}

			if (outdatedFeatures.Any()) {
				DispatchChanged();
			}
		}

		protected virtual void ApplyFeature() { }

		/// <summary>
		/// True when no entry is held, including after Update has removed every expired one.
		/// </summary>
		public bool Empty() {
			return !_features.Any();
		}
	}
}
