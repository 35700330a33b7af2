/*
 * Supplies unit stats modified by whichever hero the location hero manager currently returns.
 * Building the stats subscribes to hero changes, and when a hero exists also to relic slot,
 * constellation and base stat changes. A hero change rebuilds the provider through Dispose then
 * GetOrCreate, while the other events only mark it dirty. Dispose removes these subscriptions
 * before dropping the cache.
 */
using System.Collections.Generic;
using Sh.Heroes;
using Sh.Settings;

namespace Sh.Units.Stats
{
    public class LocationHeroModifiedUnitStatsContainer : BaseModifiedUnitStatsContainer
    {
        private readonly ILocationHeroManager _heroManager;

        private IHeroData _hero;

        public LocationHeroModifiedUnitStatsContainer(ILocationHeroManager heroManager)
        {
            _heroManager = heroManager;
        }

        protected override IUnitStatsProvider CreateModifiedStats()
        {
            // The hero is kept in a field so Dispose can unsubscribe from that same instance after
            // the manager's hero has changed.
            _hero = _heroManager.GetHero();
            var stats = _unit.GetStats();
            // The container rebuilds when a hero appears or replaces this one.
            _heroManager.OnHeroChanged.Add(RecreateStats);
            // With no hero the unit's own stats are returned unchanged.
            if (_hero == null)
            {
                return stats;
            }

            IUnitStatsModifierProvider modifierProvider = new HeroStatModifierProvider(_hero, _unit);

            _hero.RelicSlotsChanged += Invalidate;
            _hero.GetConstellations().ItemsChanged += Invalidate;
            stats.OnChanged.Add(Invalidate);
            return new AppendedUnitStats(stats, DataHelper.StatData, modifierProvider);
        }

        public override IList<VariableDamage> GetDamageModifiers()
        {
            var hero = _heroManager.GetHero();
            if (hero == null)
                return new List<VariableDamage>();

            return hero.GetDamageModifiersForUnit(_unit);
        }

        private void RecreateStats()
        {
            Dispose();
            GetOrCreate();
        }

        /// <summary>
        /// This handler is subscribed only when a hero exists, so the cache then holds the appended
        /// stats built with it.
        /// </summary>
        private void Invalidate()
        {
            _modifiedUnitStats.SetDirty();
        }

        /// <summary>
        /// Unsubscribes before base.Dispose clears the cache, which lets RecreateStats rebuild
        /// without stacking duplicate handlers.
        /// </summary>
        public override void Dispose()
        {
            _heroManager.OnHeroChanged.Remove(RecreateStats);

            if (_hero != null)
            {
                _hero.RelicSlotsChanged -= Invalidate;
                _hero.GetConstellations().ItemsChanged -= Invalidate;
            }

            _hero = null;
            if (_unit != null)
            {
                _unit.GetStats().OnChanged.Remove(Invalidate);
            }

            base.Dispose();
        }
    }
}
