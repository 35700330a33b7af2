/*
 * Scout state shown before a pvp attack. On entry it opens the scout screen and wires the attack
 * and change-opponent buttons to overridable handlers. Attacking sends a travel point request for
 * the scouted pvp point. A successful attack result moves the game to the battle scene, charging
 * the attack price. Forced exit is refused while a request is still waiting for its answer.
 */
using Sh.Battle;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Screens;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.LocationState
{
    public class VisitStateScout : VisitStateBase
    {
        private ScoutScreen _screen;
        private readonly TravelMapResponse.Types.PvpPoint _pvpPoint;
        private readonly ResourcesCollection _travelPrice;

        /// <summary>
        /// True from sending an attack request until its response or error arrives.
        /// TryForceExitOnShowWindow reads it.
        /// </summary>
        private bool _requestSent;

        public VisitStateScout(ScoutPlayerResponse scoutInfo)
        {
            // Resolves the pvp point from the session's travel map by the id in the scout info.
            // The attack and change-opponent requests use its point id.
            _pvpPoint = Main.Instance.Session.TravelMap.PvP.GetPvpPointByTravelPointId(scoutInfo.PvpPointInfo.PvpPointId);
            _travelPrice = ResourcesCollection.CreateFromData(scoutInfo.PvpPointInfo.AttackPrice);
        }

        public override void OnEnter()
        {
            // Both callbacks are set before Init. If the screen uses them during Init, they are
            // already in place.
            _screen = ScreenManager.ShowScreen<ScoutScreen>();
            _screen.SetAttackCallback(OnAttackButtonClicked);
            _screen.SetChangeOpponentCallback(OnChangeOpponentButtonClicked);
            _screen.Init();
        }

        public override void OnExit()
        {
            if (_screen != null)
            {
                ScreenManager.RemoveScreen(_screen);
            }
        }

        protected virtual void OnAttackButtonClicked()
        {
            // Set before the request is sent, so a window opened while the request is in flight
            // cannot force the state to exit.
            _requestSent = true;
            BattleCommands.TravelPointRequest(_pvpPoint.PointId, BattleTaskType.Pvp, OnTravelPointResponse, OnError);
        }

        protected virtual void OnChangeOpponentButtonClicked()
        {
            Main.Instance.Session.TravelMap.ChangePvpOpponent(_pvpPoint.PointId);
        }

        /// <summary>
        /// Clears the pending flag first so that every outcome frees the state. ATTACK_FAILED only
        /// logs. A response without an attack result is a critical error. Otherwise the battle
        /// starts from the returned initial state, and the pending back-to-location actions are
        /// cleared.
        /// </summary>
        protected void OnTravelPointResponse(BaseResponse response)
        {
            _requestSent = false;

            if (response.Type == BaseResponse.Types.Type.ATTACK_FAILED)
            {
                Logger.Warning("OnTravelPointResponse: ATTACK_FAILED response");
                return;
            }

            var attackResultResponse = response.GetExtension(AttackResultResponse.Cmd);
            if (attackResultResponse == null)
            {
                ErrorHandler.CriticalError(ErrorType.GoToPvpError, "VisitStateMain: unexpected response " + response.Type);
                return;
            }

            Main.Instance.SceneController.GoToBattle(BattleData.CreateWithInitialState(attackResultResponse.Battle), _travelPrice);
            Main.Instance.Session.BackToLocationExecutor.Clear();
        }

        protected void OnError(string error)
        {
            _requestSent = false;
            Logger.Warning("OnTravelPointResponse.OnError: " + error);
        }

        /// <summary>
        /// Forced exit is allowed only while no attack request is waiting for an answer.
        /// </summary>
        public override bool TryForceExitOnShowWindow()
        {
            return !_requestSent;
        }
    }
}
