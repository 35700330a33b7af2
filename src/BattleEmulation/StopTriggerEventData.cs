/*
 * Describes an ability-stop event and decides whether a given stop trigger matches it. The base
 * class matches on stop type alone. The tagged subclass also requires every tag the trigger lists
 * to be present on the event, and a trigger with a null tag list matches any tags.
 */
using System.Collections.ObjectModel;
using Sh.Settings;
using System.Linq;

namespace BattleEmulation
{
    public class StopTriggerEventData
    {
        protected readonly AbilityStopType Type;

        public StopTriggerEventData(AbilityStopType type)
        {
            Type = type;
        }

        public virtual bool CheckIfSuitableForTrigger(AbilityStopTrigger trigger)
        {
            return trigger.Type == Type;
        }
    }

    public class TagStopTriggerEventData : StopTriggerEventData
    {
        protected readonly ReadOnlyCollection<Ability.Types.Tag> Tags;

        public TagStopTriggerEventData(ReadOnlyCollection<Ability.Types.Tag> tags, AbilityStopType type) : base(type)
        {
            Tags = tags;
        }

        public override bool CheckIfSuitableForTrigger(AbilityStopTrigger trigger)
        {
            // Example: trigger tags [A, B] match event tags [A, B, C] but not [A]. An empty
            // trigger tag list matches as well, because All over no items is true.
            return trigger.Type == Type && (trigger.TagsList == null ||
                   trigger.TagsList.All(requiredTag => Tags.Any(tag => tag == requiredTag)));
        }
    }
}
