/*
 * Sums the bonus coefficients that all currently held features give one resource type. Each stored
 * feature's coefficients extension is read, and its entries that match the type are added
 * together. With no features or no matching entries the result is 0. Expired entries count until
 * Update removes them.
 */
namespace Sh {
	using Settings;
	using Utils.Log;
	using System;
	using System.Linq;

	public class BonusResourcesCoefficients : LocationFeatureIntegrator
	{
		public BonusResourcesCoefficients(
			LocationFeature.Types.FeatureType type,
			Action<LocationFeature.Types.FeatureType> onFeatureChanged,
			Action<LocationFeature.Types.FeatureType> onBeforeFeatureChange
		) : base(type, onFeatureChanged, onBeforeFeatureChange) { }

		public float GetResourceCoefficient(ResourceType type) {
			float result = 0;
			foreach (LocationFeatureIntegrator.FeatureByTime featureByTime in _features) {
				BonusResourcesCoefficiensFeature feature =
					featureByTime._feature.GetExtension<BonusResourcesCoefficiensFeature>(
						BonusResourcesCoefficiensFeature.Ext
					);

				result += 
					feature.AdditionalCoefficientsList
						.Where(c => c.Type == type)
						.Sum(c => c.Coefficient);
			}

			return result;
		}
	}
}
