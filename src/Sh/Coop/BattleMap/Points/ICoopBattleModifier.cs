using Sh.Modifiers;

namespace Sh.Coop.BattleMap.Points
{
    /// <summary>
    /// Coop modifier; its display data matches what the factory builds from the same settings.
    /// </summary>
    public interface ICoopBattleModifier : IBattleModifier
    {
        /// <summary>
        /// Как ICoopBattleModifiersFactory.Create(BattleModifier data).isBuff
        /// </summary>
        bool IsBuff();

        /// <summary>
        /// Как ICoopBattleModifiersFactory.Create(BattleModifier data).Icon
        /// </summary>
        string GetIcon();

        /// <summary>
        /// Как ICoopBattleModifiersFactory.Create(BattleModifier data).SmallIcon
        /// </summary>
        string GetSmallIcon();

        /// <summary>
        /// Как ICoopBattleModifiersFactory.Create(BattleModifier data).NameLid
        /// </summary>
        string GetNameLid();
    }
}
