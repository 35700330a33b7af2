/*
 * Listener that names the feature types it follows and is called before a feature changes, after
 * it changes, and when it loads.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace Sh
{
    public interface ILocationFeaturesStateListener
    {
        IList<LocationFeature.Types.FeatureType> GetTypesToListen();

        void OnBeforeFeatureChange();

        void OnFeatureChanged();

        void OnFeatureLoaded();
    }
}
