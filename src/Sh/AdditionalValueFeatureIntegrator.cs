using System;
using Sh.Settings;

namespace Sh {
	public class AdditionalValueFeatureIntegrator : LocationFeatureIntegrator {
		public AdditionalValueFeatureIntegrator(LocationFeature.Types.FeatureType type, Action<LocationFeature.Types.FeatureType> onFeatureChanged, Action<LocationFeature.Types.FeatureType> onBeforeFeatureChange)
			: base(type, onFeatureChanged, onBeforeFeatureChange) {
		}

		/// <summary>
		/// The additional values of all features add up, e.g. two features of 1 and 2 slots give
		/// 3.
		/// </summary>
		public int GetAdditionalValue() {
			int result = 0;
			foreach (var feature in this._features) {
				result += feature._feature.GetExtension<AdditionalValueFeature>(AdditionalValueFeature.Ext).AdditionalValue;
			}

			return result;
		}
	}
}
