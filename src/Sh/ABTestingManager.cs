using System;
using System.Collections.Generic;
using Sh.ServerInteraction;

namespace Sh
{
    /// <summary>
    /// The A/B test groups the server put the player in, per tested feature. A feature the
    /// server did not send is in group 0 (the default variant).
    /// </summary>
    public class ABTestingManager : IDisposable
    {
        private readonly Dictionary<ABFeatureType, ABTestingIntFeature> _features = new Dictionary<ABFeatureType, ABTestingIntFeature>();

        public ABTestingIntFeature ChestPrices
        {
            get { return Get(ABFeatureType.CHEST_PRICES); }
        }

        public ABTestingIntFeature OneShotOffer
        {
            get { return Get(ABFeatureType.ONE_SHOT_OFFER); }
        }

        public ABTestingIntFeature OfferView
        {
            get { return Get(ABFeatureType.OFFER_VIEW); }
        }

        /// <summary>
        /// No test covers the battle map's PvP buttons: they are shown.
        /// </summary>
        public bool IsPvpButtonsEnabled()
        {
            return true;
        }

        /// <summary>
        /// No test covers the travel info's spells and defences tabs: they are shown.
        /// </summary>
        public bool IsSpellsAndDefencesTabsEnabled()
        {
            return true;
        }

        public void LoadFromServerData(ABTestState state)
        {
            _features.Clear();
            if (state == null)
            {
                return;
            }
            foreach (ABTestState.Types.ABFeatureState feature in state.FeaturesList)
            {
                _features[feature.Feature] = new ABTestingIntFeature(feature.State, feature.IsTestOff, feature.HasEndTime ? feature.EndTime : (int?) null);
            }
        }

        public void Dispose()
        {
            _features.Clear();
        }

        private ABTestingIntFeature Get(ABFeatureType type)
        {
            ABTestingIntFeature feature;
            return _features.TryGetValue(type, out feature) ? feature : ABTestingIntFeature.Default;
        }
    }

    /// <summary>
    /// The player's group in one A/B test; a test that is off or has ended puts everyone in group
    /// 0.
    /// </summary>
    public class ABTestingIntFeature
    {
        public static readonly ABTestingIntFeature Default = new ABTestingIntFeature(0, true, null);

        private readonly int _state;
        private readonly bool _isTestOff;
        private readonly int? _endTime;

        public ABTestingIntFeature(int state, bool isTestOff, int? endTime)
        {
            _state = state;
            _isTestOff = isTestOff;
            _endTime = endTime;
        }

        public int GetState()
        {
            return GetStateWithCheckEndTime(GameTime.ServerTime);
        }

        /// <summary>
        /// The group at the given time (unix seconds).
        /// </summary>
        public int GetStateWithCheckEndTime(int time)
        {
            if (_isTestOff || (_endTime.HasValue && time >= _endTime.Value))
            {
                return 0;
            }
            return _state;
        }

        public bool IsOn()
        {
            return GetState() == (int) ABTestState.Types.OnOffState.ON;
        }
    }
}
