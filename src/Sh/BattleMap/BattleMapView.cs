using UnityEngine;

namespace Sh.BattleMap
{
    /// <summary>
    /// A map shown by BattleMapViewController (global map, zone map, clan war map), with the
    /// camera that draws it.
    /// </summary>
    public class BattleMapView : MonoBehaviour
    {
        public Camera mainCamera;
    }
}
