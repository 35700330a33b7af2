/*
 * Holds the live state of one cast ability effect: who cast it, a cloned copy of the ability data,
 * the ability it depended on, its targets, its end time, and whether it has been applied or
 * stopped. Each stop trigger from the ability settings gets a wrapper with its own counter. A
 * caller feeds events to those wrappers and calls Stop once one reports that it has fired.
 * ResetStopCounters sets every counter back to zero.
 */
using System.Collections.Generic;
using System.Linq;

namespace BattleEmulation
{
    public class BattleEffectAbility
    {
        public BattleEffectAbility(BattleObject caster, BattleAbilityData abilityData, BattleAbilityData dependedAbilityData, int dependedValue, List<int> targets, double endTime, AbilityCastContext context)
        {
            this.Caster = caster;
            // The cast ability data is cloned, but the depended ability data is stored as given.
            this.AbilityData = abilityData.Clone();
            this.DependedAbilityData = dependedAbilityData;
            this.DependedValue = dependedValue;
            // The caller's list is stored by reference, while TargetsCount records its size at
            // construction and does not follow later changes to the list.
            this.Targets = targets;
            this.TargetsCount = targets.Count;
            this.EndTime = endTime;
            this.Context = context;
            this.Applied = false;
            // ToList makes the wrappers once, so their counters persist across events instead of
            // being rebuilt on each enumeration.
            this.StopTriggers = abilityData.Ability.StopTriggersList.Select(t => new AbilityStopTriggerWrapper(t)).ToList();
        }

        public BattleAbility BattleAbility { get; set; }
        public int ResultValue { get; set; }

        public BattleObject Caster { get; private set; }
        public BattleAbilityData AbilityData { get; private set; }
        public AbilityCastContext Context { get; private set; }

        public BattleAbilityData DependedAbilityData { get; private set; }
        public int DependedValue { get; private set; }

        public List<int> Targets { get; private set; }
        public int TargetsCount { get; private set; }

        public double EndTime { get; private set; }
        public bool Applied { get; private set; }
        public bool Stopped { get; private set; }
        public IEnumerable<AbilityStopTriggerWrapper> StopTriggers { get; private set; }

        public void ResetStopCounters()
        {
            foreach (var t in StopTriggers)
            {
                t.ResetStopCounter();
            }
        }

        public void ChangeEndTime(double newEndTime)
        {
            EndTime = newEndTime;
        }

        public void Stop()
        {
            Stopped = true;
        }

        public void Apply()
        {
            Applied = true;
        }

        public class AbilityStopTriggerWrapper
        {
            private readonly Sh.Settings.AbilityStopTrigger _trigger;
            private int _count;

            public AbilityStopTriggerWrapper(Sh.Settings.AbilityStopTrigger trigger)
            {
                _trigger = trigger;
            }

            /// <summary>
            /// Returns false without counting when no entry in eventData suits the trigger, which
            /// includes an empty list. Otherwise the counter goes up once per call, however many
            /// entries match. For a trigger Count of 3, the third qualifying call returns true, and
            /// later calls keep returning true until ResetStopCounter runs.
            /// </summary>
            public bool OnEventTriggered(List<StopTriggerEventData> eventData)
            {
                if (eventData.All(z => !z.CheckIfSuitableForTrigger(_trigger)))
                    return false;

                return ++_count >= _trigger.Count;
            }

            public void ResetStopCounter()
            {
                _count = 0;
            }
        }
    }
}
