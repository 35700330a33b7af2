/*
 * Shows a PvP opponent on a travel point. Init hides the whole object when the session has no PvP
 * point for this travel point id; otherwise it fills in the opponent's level and name. A click
 * first checks that the session reports the point as available. It then opens a tooltip in its
 * loading state, tagged with WaitingPointId. The tooltip is filled from the screen's cached info,
 * or an opponent info request is sent instead. Refresh overwrites the level and name from a later
 * response and ignores null.
 */
using System.Collections.Generic;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Screens;
using Sh.UnityUI.Screens.BattleMap;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI.BattleMap
{
    public class TravelPointPvpView : TravelPointConcreteView
    {
        [SerializeField]
        private Text _levelText;

        [SerializeField]
        private Text _nickName;

        private Sh.UnityUI.Screens.BattleMapScreen _baseScreen;
        private TravelPoint _travelPoint;

        private int _currentZoneId;

        private bool IsPvp()
        {
            // Init checks this before calling GetPvpPoint, so the opponent is read only when a
            // point exists.
            return Main.Instance.Session.TravelMap.PvP.HasPvpPointByTravelPointId(_travelPoint.Id);
        }

        public void Init(TravelPointView baseView, Sh.UnityUI.Screens.BattleMapScreen baseScreen, TravelPoint travelPoint, int zoneId)
        {
            Init(baseView);
            _baseScreen = baseScreen;
            _travelPoint = travelPoint;
            _currentZoneId = zoneId;
            
            if (IsPvp())
            {
                var pvpPoint = GetPvpPoint();
                _levelText.text = pvpPoint.Opponent.Character.Level.ToString();
                _nickName.text = pvpPoint.Opponent.Character.Name;
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        public override IEnumerable<TravelPoint.Types.Waypoint> WaypointsList
        {
            get { return _travelPoint.WaypointsList; }
        }

        public override bool IsComplete()
        {
            // PvP points never count as complete, so TravelPointView always draws closed waypoints
            // for them.
            return false;
        }

        public override void HandleClick()
        {
            if (!Main.Instance.Session.TravelMap.IsTravelPointAvailable(_travelPoint, true))
            {
                return;
            }

            var tooltip = Main.Instance.GuiManager.ShowTooltip<PvpTravelPointTooltip>(_baseScreen, transform.parent.position);
            tooltip.Init(_baseScreen);
            tooltip.SetThrobberState(true);
            tooltip.WaitingPointId = _travelPoint.Id;

            // With cached info the tooltip is filled at once. Otherwise only the request is sent
            // here, and the tooltip stays in its loading state with WaitingPointId set.
            var cachedResponce = _baseScreen.GetCachedPvpInfo(_travelPoint.Id);

            if (cachedResponce != null)
                tooltip.RefreshInfo(cachedResponce, _currentZoneId);
            else
                TravelMapCommand.SendOpponentInfoRequest(_travelPoint.Id);
        }

        /// <summary>
        /// The anchor is the nickname's parent, cast with as, so it is null if that parent is not a
        /// RectTransform.
        /// </summary>
        public override RectTransform TitleTransform { get { return _nickName.transform.parent as RectTransform; } }

        public void Refresh(PvpPointInfoResponse response)
        {
            if (response == null)
                return;

            _levelText.text = response.PvpPointInfo.CharacterWithClanInfo.Character.Level.ToString();
            _nickName.text = response.PvpPointInfo.CharacterWithClanInfo.Character.Name;
        }

        private TravelMapResponse.Types.PvpPoint GetPvpPoint()
        {
            return Main.Instance.Session.TravelMap.PvP.GetPvpPointByTravelPointId(_travelPoint.Id);
        }
    }
}
