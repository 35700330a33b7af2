/*
 * Shows a coop battle-map waypoint as open or closed by swapping two images.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.UnityUI.Dialogs.Coop.BattleMap;

namespace Sh.UnityUI.Screens
{
    public class BattleMapWaypointView : MonoBehaviour, ICoopBattleMapWaypointView
    {
        [SerializeField]
        private Image _openWaypoint;
        [SerializeField]
        private Image _closeWaypoint;

        void ICoopBattleMapWaypointView.SetActive(bool active)
        {
            _openWaypoint.gameObject.SetActive(active);
            _closeWaypoint.gameObject.SetActive(!active);
            // Moving a closed waypoint to the first sibling makes it draw beneath its open
            // siblings, since later UI siblings render on top.
            if (!active && transform.parent != null)
            {
                transform.SetAsFirstSibling();
            }
        }

        void ICoopBattleMapWaypointView.SetVisible(bool visible)
        {
            gameObject.SetActive(visible);
        }
    }
}
