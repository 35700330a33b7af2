/*
 * Keeps one integrator per feature type, created on first use by GetOrCreate and wired so that its
 * callbacks reach this class's events. AddFromPremiumAccount hands each of an account's features,
 * with the account's end time, to the integrator of the feature's type. UpdateGameTime lets every
 * integrator update in turn, and Clear drops all integrators without raising any event.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;
using FeatureType = Sh.Settings.LocationFeature.Types.FeatureType;

namespace Sh
{
    /// <summary>
    /// The player's active location features (time reductions, bonuses, ...), one integrator per
    /// feature type, each holding the features of its sources until they end. Features given by
    /// a premium account come in through AddFromPremiumAccount: on load (no change events, a
    /// loaded event per type) or when bought (with change events).
    /// </summary>
    public class LocationFeatures : ITimeDependentBehaviour
    {
        public event Action<FeatureType> _onFeatureChanged;
        public event Action<FeatureType> _onBeforeFeatureChange;
        public event Action<FeatureType> _onFeatureLoaded;

        private readonly Dictionary<FeatureType, LocationFeatureIntegrator> _integrators = new Dictionary<FeatureType, LocationFeatureIntegrator>();

        public bool HasFeature(FeatureType featureType)
        {
            LocationFeatureIntegrator integrator;
            // An integrator that exists but is empty counts as absent: integrators stay in the map
            // after their features end, and only Clear removes them.
            return _integrators.TryGetValue(featureType, out integrator) && !integrator.Empty();
        }

        /// <summary>
        /// Null when the player has no feature of the type.
        /// </summary>
        public T GetFeature<T>(FeatureType featureType) where T : LocationFeatureIntegrator
        {
            // The cast also yields null when the stored integrator is not a T.
            return HasFeature(featureType) ? _integrators[featureType] as T : null;
        }

        public void AddFromPremiumAccount(int premiumId, int endTime, bool dispatchChanges)
        {
            PremiumAccount account = DataHelper.GetPremiumAccount(premiumId);
            if (account == null)
            {
                return;
            }
            foreach (LocationFeature feature in account.FeaturesList)
            {
                GetOrCreate(feature.Type).AddFeature(feature, endTime, LocationFeatureIntegrator.FeatureSource.Premium, dispatchChanges);
                // When loading, dispatchChanges is false and the integrator raises no change
                // events, so a loaded event is raised instead, once per feature: an account with
                // two features of one type raises it twice for that type.
                if (!dispatchChanges && _onFeatureLoaded != null)
                {
                    _onFeatureLoaded(feature.Type);
                }
            }
        }

        public void UpdateGameTime()
        {
            // Iterates a copy of the values, so listeners reached during an integrator's Update
            // can add integrators for new types without breaking the enumeration.
            foreach (LocationFeatureIntegrator integrator in new List<LocationFeatureIntegrator>(_integrators.Values))
            {
                integrator.Update();
            }
        }

        public TimeDependentType GetTimeDependentType()
        {
            return TimeDependentType.SessionBehaviour;
        }

        public int GetTimeDependentId()
        {
            return TimeDependentId.Features;
        }

        public void Clear()
        {
            _integrators.Clear();
        }

        private LocationFeatureIntegrator GetOrCreate(FeatureType featureType)
        {
            LocationFeatureIntegrator integrator;
            if (!_integrators.TryGetValue(featureType, out integrator))
            {
                // Creates the integrator for this type and passes it the private forwarders, so
                // its changes reach the subscribers of this class's events.
                integrator = LocationFeatureIntegrator.Create(featureType, OnFeatureChanged, OnBeforeFeatureChange);
                _integrators.Add(featureType, integrator);
            }
            return integrator;
        }

        private void OnFeatureChanged(FeatureType featureType)
        {
            if (_onFeatureChanged != null)
            {
                _onFeatureChanged(featureType);
            }
        }

        private void OnBeforeFeatureChange(FeatureType featureType)
        {
            if (_onBeforeFeatureChange != null)
            {
                _onBeforeFeatureChange(featureType);
            }
        }
    }
}
