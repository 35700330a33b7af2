/*
 * Builds and sets up the concrete visual for one battle-map travel point. The static Create method
 * reads the point's type, instantiates the matching prefab held by the base TravelPointView and
 * calls that prefab's own Init. Each concrete Init is expected to call the protected Init first,
 * which parents the instance under the base view and copies its name. Subclasses supply the
 * waypoints, the completion state, the click handling and the title transform.
 */
using System;
using Sh.ResourceLoading.Icons;
using Sh.Tutorial;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Screens;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UI.BattleMap
{
    /// <summary>
    /// Takes travel point, and may be creates object instance.
    /// </summary>
    public abstract class TravelPointConcreteView : MonoBehaviour, IMapPointConcreteView
    {
        [SerializeField]
        protected Image _icon;
        
        public Image Icon
        {
            get { return _icon; }
        }

        /// <summary>
        /// Zero by default, so subclasses that do not override it keep their icon at its placed
        /// position.
        /// </summary>
        public virtual Vector2 IconOffset
        {
            get { return Vector2.zero; }
        }

        public bool IsActive()
        {
            // This is false when the object or any of its parents is inactive, not only when this
            // object is switched off.
            return gameObject.activeInHierarchy;
        }

        public abstract System.Collections.Generic.IEnumerable<TravelPoint.Types.Waypoint> WaypointsList { get; }

        public abstract bool IsComplete();

        public abstract void HandleClick();

        /// <summary>
        /// PVE and BOSS points share the PvE prefab, and only that prefab receives the
        /// underInvasion flag. COOP is logged as an error and then throws, and any other type also
        /// throws, so callers get no view for those.
        /// </summary>
        public static TravelPointConcreteView Create(TravelPointView baseView, BattleMapScreen baseScreen, TravelPoint travelPoint, int zoneId, bool underInvasion)
        {
            switch (travelPoint.PointType)
            {
                case TravelPoint.Types.Type.PVE:
                case TravelPoint.Types.Type.BOSS:
                    TravelPointPveView pveView = Instantiate(baseView.PvePrefab);
                    pveView.Init(baseView, baseScreen, travelPoint, zoneId, underInvasion);
                    return pveView;
                case TravelPoint.Types.Type.PVP:
                    TravelPointPvpView pvpView = Instantiate(baseView.PvpPrefab);
                    pvpView.Init(baseView, baseScreen, travelPoint, zoneId);
                    return pvpView;
                case TravelPoint.Types.Type.FESTIVAL:
                    UnityUI.Screens.BattleMap.TravelPointFestivalView festivalView = Instantiate(baseView.FestivalViewPrefab);
                    festivalView.Init(baseView, baseScreen, travelPoint, zoneId);
                    return festivalView;
                case TravelPoint.Types.Type.COOP:
                    Logger.Error("COOP point is not supported in BattleMap!");
                    throw new Exception("wrong point type");
                default:
                    throw new Exception("unknown point type");
            }
        }

        public abstract RectTransform TitleTransform { get; }

        protected void Init(TravelPointView baseView)
        {
            // Passing false keeps the prefab's local position, rotation and scale relative to the
            // new parent instead of preserving its world placement.
            gameObject.transform.SetParent(baseView.transform, false);
            name = baseView.name;
        }
    }
}
