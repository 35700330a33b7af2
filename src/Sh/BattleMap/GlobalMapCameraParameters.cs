using UnityEngine;

namespace Sh.BattleMap
{
    /// <summary>
    /// Where the global map camera looks and how far it is, kept to restore the view later.
    /// </summary>
    public class GlobalMapCameraParameters
    {
        public float Distance { get; private set; }
        public Vector3 CameraLookPos { get; private set; }

        public GlobalMapCameraParameters(float distance, Vector3 cameraLookPos)
        {
            Distance = distance;
            CameraLookPos = cameraLookPos;
        }
    }
}
