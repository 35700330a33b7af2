/*
 * Location-dependent trigger that is true while a location exists and its current state reports
 * the battle-map tutorial state id.
 */
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires while the player looks at the battle map.
    /// </summary>
    public class TriggerOnBatleMap : BaseTrigger
    {

        public TriggerOnBatleMap(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
        {
            IsLocationDepended = true;

        }

        public override void Init()
        {

        }

        public override void OnDestroyLocation()
        {

        }

        public override bool IsTriggered()
        {
            // LocationExists is checked first, so Location is never read when there is none.
            return Game.LocationExists() && Game.Instance.Location.GetState().TutorialStateId == TutorialGameStateId.TUTORIAL_GAME_STATE_BATTLE_MAP;
        }
    }
}
