/*
 * Tutorial action that switches the location to the requested tutorial game state and is complete
 * only once the location's current state reports that id.
 */
using Sh.LocationState;
using Sh.Settings;

namespace Sh.Tutorial
{
    /// <summary>
    /// Puts the location into the tutorial's game state: the location itself or the battle map.
    /// </summary>
    public class TutorialActionChangeGameState : BaseTutorialAction
    {
        private readonly TutorialGameStateId _stateId;

        public TutorialActionChangeGameState(TutorialAction action)
        {
            _stateId = action.GetExtension(TutorialChangeGameState.Ext).GameStateId;
        }

        protected override void OnStart()
        {
            // When the location is already in the state there is nothing to switch, and IsComplete
            // is true at once.
            if (Game.Instance.Location.GetState().TutorialStateId == _stateId)
            {
                return;
            }

            switch (_stateId)
            {
                case TutorialGameStateId.TUTORIAL_GAME_STATE_BATTLE_MAP:
                    MainStateBattleMap.SwitchToBattleMapState();
                    break;
                // Every id other than the battle map goes to the default main state.
                default:
                    Game.Instance.Location.SetState(MainStateDefault.Instance);
                    break;
            }
        }

        protected override void OnStop()
        {
        }

        public override bool IsComplete()
        {
            // Checked against the live state, so completion waits until the switch has taken
            // effect.
            return Game.Instance.Location.GetState().TutorialStateId == _stateId;
        }
    }
}
