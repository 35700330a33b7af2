/*
 * Pushes fog color, fog data and background overlay color into global shader properties by
 * combining base ambient parameters with an optional override. SetAmbientParams and
 * OverrideAmbientParams each store their argument and then recompute. Nothing is sent until base
 * parameters exist, so an override given first only takes effect once they arrive. Passing null to
 * OverrideAmbientParams returns to the plain base values.
 */
using UnityEngine;

namespace Sh
{
    public class CustomizedAmbientController : MonoBehaviour
    {
        private Location.CustomizedAmbient _ambientParams;
        private Location.CustomizedAmbientOverride _overrideAmbientParams;
        private float _fogLerpFactor = 0f;

        public void SetAmbientParams(Location.CustomizedAmbient ambientParams)
        {
            _ambientParams = ambientParams;
            UpdateAmbientParams();
        }

        public void OverrideAmbientParams(Location.CustomizedAmbientOverride ambientParams)
        {
            _overrideAmbientParams = ambientParams;
            UpdateAmbientParams();
        }

        private void UpdateAmbientParams()
        {
            if (_ambientParams == null) return;
            if (_overrideAmbientParams == null)
            {
                UpdateAmbientShaders(_ambientParams.fogColor, _ambientParams.backgroundOverlayColor,
                    _ambientParams.fogData);
                return;
            }

            // The fog color moves from base toward override by fogLerpFactor; for example, 0.25
            // gives three quarters base and one quarter override.
            var color = Color.Lerp(_ambientParams.fogColor, _overrideAmbientParams.fogColor,
                _overrideAmbientParams.fogLerpFactor);
            // Vector4 is a struct, so scaling this local copy leaves the stored base fogData
            // untouched.
            var data = _ambientParams.fogData;
            // The multiplication is per component, so the override's fogData acts as multipliers;
            // (1,1,1,1) leaves the base fog unchanged.
            data.Scale(_overrideAmbientParams.fogData);
            UpdateAmbientShaders(color, _ambientParams.backgroundOverlayColor, data);
        }

        private void UpdateAmbientShaders(Color fogColor, Color overlayColor, Vector4 fogData)
        {
            Shader.SetGlobalColor("_CustomizeFogColor", fogColor);
            Shader.SetGlobalColor("_BackgroundOverlayColor", overlayColor);
            Shader.SetGlobalVector("_CustomizeFogData", fogData);
        }
    }
}
