using System.Collections.Generic;

namespace Sh.Coop.BattleMap.Points
{
    /// <summary>
    /// The battle modifiers active on the coop battle map.
    /// </summary>
    public interface ICoopBattleModifiersHolder : IEnumerable<ICoopBattleModifier>
    {
        void Clear();

        void Dispose();
    }
}
