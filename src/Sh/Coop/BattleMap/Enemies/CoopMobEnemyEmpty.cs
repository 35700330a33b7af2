/*
 * Shared placeholder enemy whose getters return zero, null or the unknown battle class.
 * CoopMobEnemyLazy falls back to it when a mob cannot be found.
 */
using Sh.Settings;

namespace Sh.Coop.BattleMap.Enemies
{
    public class CoopMobEnemyEmpty : ICoopMobEnemy, ICoopEnemy
    {
        private static CoopMobEnemyEmpty _instance;

        private CoopMobEnemyEmpty()
        {
            
        }

        public static CoopMobEnemyEmpty Instance
        {
            get
            {
                // Created on first access and reused; the private constructor makes this the only
                // instance.
                return _instance ?? (_instance = new CoopMobEnemyEmpty());
            }
        }

        public int GetId()
        {
            return 0;
        }

        public int GetPower()
        {
            return 0;
        }

        public int GetCurrentHealth()
        {
            return 0;
        }

        public int GetMaxHealth()
        {
            return 0;
        }

        public string GetIcon()
        {
            return null;
        }

        public BattleClassType GetBattleClassType()
        {
            return BattleClassType.UNKNOWN_BATTLE_CLASS_TYPE;
        }

        public string GetDescriptionLid()
        {
            return null;
        }
    }
}
