using System.Collections.Generic;
using Welrevel.Settings;

namespace Welrevel.Coop.BattleMap.Points
{
    /// <summary>
    /// Builds coop modifiers from settings data, one for each entry.
    /// </summary>
    public interface ICoopBattleModifiersFactory
    {
        ICoopBattleModifier Create(BattleModifier data);

        IEnumerable<ICoopBattleModifier> Create(IEnumerable<BattleModifier> data);
    }
}
