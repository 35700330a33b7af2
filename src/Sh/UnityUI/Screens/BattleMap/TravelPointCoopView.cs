/*
 * Draws a coop travel point on the battle map and is driven through the ICoopTravelPointView
 * interface. The caller first passes in the title view, the waypoint views and the icon names.
 * After that, the state methods switch the icon. The available and unavailable states load their
 * icon by name and show a throbber until loading finishes, while the completed state uses a
 * serialized sprite at once. When the point is shown or hidden, its title and waypoints follow.
 */
using System;
using System.Collections.Generic;
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;
using Sh.UnityUI.Dialogs.Coop.BattleMap;
using Log = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Screens.BattleMap
{
    public class TravelPointCoopView : MonoBehaviour, ICoopTravelPointView
    {
        [SerializeField] private Button _button;
        [SerializeField] private Image _icon;
        [SerializeField] private GameObject _throbber;

        [SerializeField] private Sprite _completedPoint;
        [SerializeField] private GameObject _battleAnimation;

        [SerializeField] private RectTransform _yourSquadFlagContainer;
        [SerializeField] private RectTransform _topElementsContainer;

        /// <summary>
        /// Filled by SetGraphics, which has to run before SetPointAvailable or SetPointNotAvailable
        /// for those states to load the intended icons.
        /// </summary>
        private string _notAvailableIconName = string.Empty;
        private string _availableIconName = string.Empty;

        private ITravelPointTitleView _title;
        private List<ICoopBattleMapWaypointView> _waypoints;

        /// <summary>
        /// SetVisible uses both the title and the waypoints without null checks, while SetTitle,
        /// SetWaypointsState and the state methods skip missing ones. So this call has to come
        /// before any SetVisible call.
        /// </summary>
        public void SetEnvironment(ITravelPointTitleView title, List<ICoopBattleMapWaypointView> waypoints)
        {
            _title = title;
            _waypoints = waypoints;
        }

        public void SetTopElementsContainerParent(RectTransform parent)
        {
            // Passing true keeps the container's current world position when it moves under the
            // new parent.
            _topElementsContainer.SetParent(parent, true);
        }

        public void SetSelected(bool selected)
        {
            // Selection only toggles the squad flag container and leaves the icon and title
            // unchanged.
            _yourSquadFlagContainer.gameObject.SetActive(selected);
        }

        void ICoopTravelPointView.SetClickHandler(Action clickHandler)
        {
            // Removing the old listeners first means repeated calls replace the handler instead of
            // stacking several callbacks.
            _button.onClick.RemoveAllListeners();
            _button.onClick.AddListener(() =>
            {
                clickHandler();
            });
        }

        void ICoopTravelPointView.SetVisible(bool visible)
        {
            gameObject.SetActive(visible);

            foreach (var waypoint in _waypoints)
            {
                waypoint.SetActive(visible);
            }
            
            _title.SetVisible(visible);
        }

        public void SetGraphics(string notAvailableState, string availableState)
        {
            _notAvailableIconName = notAvailableState;
            _availableIconName = availableState;
        }

        void ICoopTravelPointView.SetTitle(string text)
        {
            if (_title != null)
                _title.SetTitle(text);
        }

        void ICoopTravelPointView.SetWaypointsState(bool state)
        {
            if (_waypoints == null)
                return;

            foreach (var waypoint in _waypoints)
            {
                waypoint.SetActive(state);
            }
        }

        void ICoopTravelPointView.SetPointAvailable()
        {
            // The icon stays hidden and the throbber spins until the loader's callback shows the
            // icon and hides the throbber again.
            _throbber.SetActive(true);
            _icon.enabled = false;

            RawIconLoader.Load(_icon, _availableIconName, () =>
            {
                _icon.enabled = true;
                _throbber.SetActive(false);
            }
            );

            // Only the available state shows the title. The unavailable and completed states hide
            // it.
            if (_title != null)
                _title.SetVisible(true);
        }

        void ICoopTravelPointView.SetPointNotAvailable()
        {
            _throbber.SetActive(true);
            _icon.enabled = false;

            RawIconLoader.Load(_icon, _notAvailableIconName, () =>
                {
                    _icon.enabled = true;
                    _throbber.SetActive(false);
                }
            );

            if (_title != null)
                _title.SetVisible(false);
        }

        void ICoopTravelPointView.SetPointCompleted()
        {
            // The completed sprite needs no loading, so the icon is shown and the throbber is
            // hidden immediately.
            _icon.sprite = _completedPoint;
            _icon.enabled = true;
            _throbber.SetActive(false);

            if (_title != null)
                _title.SetVisible(false);
        }

        void ICoopTravelPointView.SetAttackAnimationEnabled(bool enable)
        {
            _battleAnimation.SetActive(enable);
        }
    }
}
