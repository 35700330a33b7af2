/*
 * Builds the assistant's tutorial steps around a unit on the current location whose equipment
 * container reports a useless item. It finds the first such unit and returns no steps if there is
 * none. Otherwise it passes the base steps through, replacing each open-unit-info action with a
 * copy that targets that unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.ServerInteraction;
using Sh.Triggers;
using Sh.Units;

namespace Sh.Tutorial.Assistant
{
    public class ItemBecameUselessAssistantEntity : AssistantEntity
    {
        public ItemBecameUselessAssistantEntity(TutorialAssistant assistant, TutorialAssistantEntry entry, TriggerSystem triggerSystem) : 
            base(assistant, entry, triggerSystem)
        {
            
        }

        public override IList<TutorialActionsContainer> GetStepList()
        {
            // Only the first matching unit is used, even if several hold useless items.
            var unit = Game.Instance.Location.Units.FirstOrDefault(item => item.GetEquipmentContainer().HasUselessItem());

            var steps = new List<TutorialActionsContainer>();

            if (unit == null)
                return steps;
            
            foreach (var originalSteps in base.GetStepList())
            {
                // Containers without an open-unit-info action are reused as they are; the others
                // are rebuilt into a new container rather than edited in place.
                if (originalSteps.ActionsList.Any(action => action.Type == TutorialAction.Types.Type.TUTORIAL_OPEN_UNIT_INFO))
                {
                    IList<TutorialAction> actions = new List<TutorialAction>();
                    foreach (var originalAction in originalSteps.ActionsList)
                    {
                        if (originalAction.Type == TutorialAction.Types.Type.TUTORIAL_OPEN_UNIT_INFO)
                        {
                            // The copy is built from only the type and maximum duration, then
                            // given the chosen unit's id as its TutorialOpenUnitInfo extension.
                            var copy = new TutorialAction(originalAction.Type, originalAction.MaxDurationSec);
                            var data = new TutorialOpenUnitInfo(unit.Id);
                            copy.SetExtension(TutorialOpenUnitInfo.Ext, data);
                            actions.Add(copy);
                        }
                        else
                        {
                            actions.Add(originalAction);
                        }
                    }
                    
                    var container = new TutorialActionsContainer(actions);
                    steps.Add(container);
                }
                else
                {
                    steps.Add(originalSteps);
                }
            }

            return steps;
        }
    }
}
