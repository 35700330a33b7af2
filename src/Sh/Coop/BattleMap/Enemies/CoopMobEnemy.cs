/*
 * Wraps one server enemy entry: id and max health come from the entry, while icon, battle class
 * and description come from mob settings looked up by the entry's source id.
 */
using Sh.Data.Mobs;
using Sh.Settings;
using Sh.ServerInteraction;

namespace Sh.Coop.BattleMap.Enemies
{
    public class CoopMobEnemy : ICoopMobEnemy, ICoopEnemy
    {
        private readonly CoopEnemy _entry;
        private readonly IMobSettings _mob;

        public CoopMobEnemy(CoopEnemy data)
        {
            _entry = data;
            // Settings are resolved once here and reused by every getter.
            _mob = DataHelper.GetMobSettings(data.SourceId);
        }
        
        public int GetId()
        {
            return _entry.Id;
        }

        /// <summary>
        /// Returns the same value as GetMaxHealth.
        /// </summary>
        public int GetCurrentHealth()
        {
            return GetMaxHealth();
        }

        public int GetMaxHealth()
        {
            return _entry.MaxHealth;
        }

        public string GetIcon()
        {
            return _mob.GetIconName();
        }

        public BattleClassType GetBattleClassType()
        {
            return _mob.GetBattleClassType();
        }

        public string GetDescriptionLid()
        {
            return _mob.GetDescription();
        }
    }
}
