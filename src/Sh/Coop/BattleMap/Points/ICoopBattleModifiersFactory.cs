/*
 * Builds co-op battle modifiers from settings data, either one from one or a sequence from a
 * sequence.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.Coop.BattleMap.Points
{
    public interface ICoopBattleModifiersFactory
    {
        ICoopBattleModifier Create(BattleModifier data);

        IEnumerable<ICoopBattleModifier> Create(IEnumerable<BattleModifier> data);
    }
}
