/*
 * Stands in for a mob by id and resolves it through the point's enemies on every call. Each getter
 * therefore reflects whatever mob the point holds at that moment.
 */
using Sh.Coop.BattleMap.Points;
using Sh.Settings;

namespace Sh.Coop.BattleMap.Enemies
{
    public class CoopMobEnemyLazy : ICoopMobEnemy, ICoopEnemy
    {
        private readonly ICoopBattlePoint _point;
        private readonly int _mobId;

        public CoopMobEnemyLazy(ICoopBattlePoint point, int mobId)
        {
            _point = point;
            _mobId = mobId;
        }

        private ICoopMobEnemy GetOriginal()
        {
            // Falls back to the empty enemy when the point has no mob with this id, so the getters
            // return zeros and nulls.
            return _point.GetEnemies().GetOriginalMob(_mobId) ?? CoopMobEnemyEmpty.Instance;
        }

        public int GetId()
        {
            // Returns the stored id even when the lookup falls back to the empty enemy.
            return _mobId;
        }

        public int GetCurrentHealth()
        {
            return GetOriginal().GetCurrentHealth();
        }

        public int GetMaxHealth()
        {
            return GetOriginal().GetMaxHealth();
        }

        public string GetIcon()
        {
            return GetOriginal().GetIcon();
        }

        public BattleClassType GetBattleClassType()
        {
            return GetOriginal().GetBattleClassType();
        }

        public string GetDescriptionLid()
        {
            return GetOriginal().GetDescriptionLid();
        }
    }
}
