/*
 * Sums the reduction value of every feature held by the base integrator, giving 0 when there are
 * none; e.g. features with 0.1 and 0.15 yield 0.25.
 */
using System;
using Sh.Settings;

namespace Sh {
	public class TimeReductionFeatureIntegrator : LocationFeatureIntegrator {
		public TimeReductionFeatureIntegrator(LocationFeature.Types.FeatureType type, Action<LocationFeature.Types.FeatureType> onFeatureChanged, Action<LocationFeature.Types.FeatureType> onBeforeFeatureChange)
			: base(type, onFeatureChanged, onBeforeFeatureChange) {
		}

		public float GetIntegratedTimeReduction() {
			float result = 0;
			foreach (var feature in this._features) {
				var reductionTimeFeature = feature._feature.GetExtension<ReductionTimeFeature>(ReductionTimeFeature.Ext);
				result += reductionTimeFeature.ReductionValue;
			}

			return result;
		}
	}
}
