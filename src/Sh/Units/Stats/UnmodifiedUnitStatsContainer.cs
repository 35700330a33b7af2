/*
 * Stats container with no modification: its modified stats are the unit's own stats, and it
 * reports an empty damage-modifier list.
 */
using System.Collections.Generic;

using Sh.Settings;

namespace Sh.Units.Stats
{

    public class UnmodifiedUnitStatsContainer : BaseModifiedUnitStatsContainer
    {
        public UnmodifiedUnitStatsContainer()
        : base()
        {
        }

        protected override IUnitStatsProvider CreateModifiedStats()
        {
            return _unit.GetStats();
        }

        public override IList<VariableDamage> GetDamageModifiers()
        {
            // A new empty list is returned on each call.
            return new List<VariableDamage>();
        }
    }
}
