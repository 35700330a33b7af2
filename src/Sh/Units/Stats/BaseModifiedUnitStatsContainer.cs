/*
 * Lazily builds and caches a unit's modified stats provider. Init must set the unit before the
 * first GetOrCreate, the first call delegates to the subclass's CreateModifiedStats, and Dispose
 * drops the cache so the next call builds it again.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.Units.Stats
{
    public abstract class BaseModifiedUnitStatsContainer : IModifiedStatsContainer, IDisposable
    {
        protected Unit _unit;

        protected IUnitStatsProvider _modifiedUnitStats;

        protected BaseModifiedUnitStatsContainer()
        {
        }

        public void Init(Unit unit)
        {
            _unit = unit;
        }

        public IUnitStatsProvider GetOrCreate()
        {
            return _modifiedUnitStats ?? (_modifiedUnitStats = CreateModifiedStats());
        }

        protected abstract IUnitStatsProvider CreateModifiedStats();

        public abstract IList<VariableDamage> GetDamageModifiers();

        public virtual void Dispose()
        {
            _modifiedUnitStats = null;
        }
    }
}
