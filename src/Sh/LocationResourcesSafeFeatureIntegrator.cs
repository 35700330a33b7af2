/*
 * Totals per-resource coefficients over every feature held by the base integrator, reading each
 * one's resource-safe extension. ApplyFeature then sets, for each resource in the current amounts,
 * a safe-deposit amount equal to the current amount capped by max times the summed capacity
 * coefficient.
 */
using System;
using System.Linq;
using Sh.Settings;

namespace Sh {
	public class LocationResourcesSafeFeatureIntegrator : LocationFeatureIntegrator {
		public LocationResourcesSafeFeatureIntegrator(LocationFeature.Types.FeatureType type, Action<LocationFeature.Types.FeatureType> onFeatureChanged, Action<LocationFeature.Types.FeatureType> onBeforeFeatureChange)
			: base(type, onFeatureChanged, onBeforeFeatureChange) {
		}

		public float GetMaxCapacityCoefficient(ResourceType type) {
			// Features with no entry for this resource type add nothing, so with no matching
			// entries (or no features) the result is 0.
			var result = 0f;

			foreach (var feature in _features) {
				var resourceSafeFeature = feature._feature.GetExtension<LocationResourcesSafeFeature>(LocationResourcesSafeFeature.Ext);
				var resourceCoefficient = resourceSafeFeature.CapacityCoefficientsList.FirstOrDefault(item => item.Type == type);
				if (resourceCoefficient != null) {
					result += resourceCoefficient.Coefficient;
				}
			}

			return result;
		}

		public float GetCollectResourceCoefficient(ResourceType type) {
			var result = 0f;

			foreach (var feature in _features) {
				var resourceSafeFeature = feature._feature.GetExtension<LocationResourcesSafeFeature>(LocationResourcesSafeFeature.Ext);
				var resourceCoefficient = resourceSafeFeature.CollectCoefficientsList.FirstOrDefault(item => item.Type == type);
				if (resourceCoefficient != null) {
					result += resourceCoefficient.Coefficient;
				}
			}

			return result;
		}

		protected override void ApplyFeature() {
			var ourResources = Game.Instance.Location.OurResources;
			var current = ourResources.Current;
			var max = ourResources.Max;

			foreach (var kvp in current) {
				// Example: current 500, max 1000, summed coefficient 0.3 gives min(500, 300) =
				// 300; the int cast drops any fraction.
				ourResources.SafeDeposit[kvp.Key] = (int) Math.Min(current[kvp.Key], max[kvp.Key]*GetMaxCapacityCoefficient(kvp.Key));
			}
		}
	}
}
