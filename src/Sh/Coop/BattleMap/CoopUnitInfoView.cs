/*
 * Decorates a coop unit for display, optionally folding a hero's stat modifiers into its stats.
 * Instances are created only through Builder, which collects the unit, an optional hero, an
 * optional battle map and a resurrection flag. When a map is supplied, the view listens for
 * resurrections and rebuilds its stats from the unit that was resurrected, provided the id
 * matches. Identity, owner, power and abilities are forwarded to the wrapped unit. Health comes
 * from the view's own stats provider, and the weapon role is worked out once from the equipped
 * items.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units.Stats;

namespace Sh.Coop.BattleMap
{
    public class CoopUnitInfoView : ICoopUnitInfoView, ICoopUnit, IUnitStatsModifierRecepient
    {
        /// <summary>
        /// Fields are copied from the builder before the Update calls, because UpdateStatsWrapper
        /// reads _hero and hands this object to the hero modifier provider.
        /// </summary>
        private CoopUnitInfoView(Builder builder)
        {
            _unit = builder.Unit;
            _hero = builder.Hero;
            _isResurrectionDisabled = builder.IsResurrectionDisabled;
            _coopMap = builder.CoopMap;
            if (_coopMap != null)
            {
                _coopMap.OnResurrectionComplete += HandleResurrection;
            }

            UpdateWeaponRole();
            // The starting stats come from the wrapped unit at construction time; after that, only
            // HandleResurrection replaces them.
            UpdateStatsWrapper(_unit.GetStats());
        }

        public void Dispose()
        {
            if (_coopMap != null)
            {
                _coopMap.OnResurrectionComplete -= HandleResurrection;
            }
        }

        /// <summary>
        /// No separate event is kept; subscribers attach directly to the wrapped unit's Updated.
        /// </summary>
        public LockableVoidEvent Updated => _unit.Updated;

        public int GetId()
        {
            return _unit.GetId();
        }

        public BattleClassType GetBattleClass()
        {
            return _unit.GetBattleClass();
        }

        public string GetName()
        {
            return _unit.GetName();
        }

        public IUnitStatsProvider GetStats()
        {
            return _actualStats;
        }

        public int GetPower()
        {
            return _unit.GetPower();
        }

        public int GetCurrentHealth()
        {
            // Health is read from the same provider that GetStats returns, so with a hero set it
            // goes through the ScaledUnitStats wrapper and not through _unit.
            return _actualStats.GetCurrent(UnitStat.HEALTH).ExactInt();
        }

        public int GetMaxHealth()
        {
            return _actualStats.GetBaseWithModifiers(UnitStat.HEALTH).ExactInt();
        }

        public ICoopParticipant GetOwner()
        {
            return _unit.GetOwner();
        }

        public BattleUnit AsBattleUnit()
        {
            return _unit.AsBattleUnit();
        }

        public IList<AbilityEntry> GetAbilities()
        {
            return _unit.GetAbilities();
        }

        /// <summary>
        /// Zero or negative current health counts as dead, so a unit at -5 is dead and a unit at 1
        /// is not.
        /// </summary>
        public bool IsDead => GetCurrentHealth() <= 0;
        public bool IsResurrectable => !_isResurrectionDisabled;
        public ReadOnlyCollection<VariableDamage> GetDamageModifiers()
        {
            // Computed on first call and cached. Without a hero, an empty read-only list is
            // cached, so later calls do not ask again. The list is not rebuilt when
            // HandleResurrection replaces the stats.
            return _damageModifiers ?? (_damageModifiers = _hero != null ? _hero.GetDamageModifiersForUnit(this).ToList().AsReadOnly() : new List<VariableDamage>().AsReadOnly());
        }

        public WeaponRole GetWeaponRole()
        {
            return _weaponRole;
        }

        /// <summary>
        /// The map raises this for any resurrected unit, so units are matched by id. The
        /// replacement stats come from the event's unit, not from _unit, and are re-wrapped with
        /// the hero when one is set.
        /// </summary>
        private void HandleResurrection(ICoopUnit unit)
        {
            if (_unit.GetId() != unit.GetId())
            {
                return;
            }

            UpdateStatsWrapper(unit.GetStats());
        }

        /// <summary>
        /// Slots are scanned in order, and the first item whose equipment data is WEAPON_EQUIPMENT
        /// wins. No weapon, or a weapon without a battle class, gives MELEE. This runs only from
        /// the constructor.
        /// </summary>
        private void UpdateWeaponRole()
        {
            Equipment equipment = null;
            foreach (var slot in _unit.AsBattleUnit().SlotsList)
            {
                if (slot.Equipment == null)
                    continue;
                
                var eq = DataHelper.EquipmentData.GetEquipment(slot.Equipment.EquipmentId);
                if (eq.Type == EquipmentType.WEAPON_EQUIPMENT)
                {
                    equipment = eq;
                    break;
                }
            }

            _weaponRole = equipment == null || !equipment.HasBattleClass
                ? WeaponRole.MELEE
                : DataHelper.EquipmentData.ExtractWeaponRole(equipment.BattleClass);
        }

        /// <summary>
        /// Without a hero the given provider is used as is; otherwise it is wrapped so hero
        /// modifiers scale the values.
        /// </summary>
        private void UpdateStatsWrapper(IUnitStatsProvider stats)
        {
            _actualStats = _hero == null 
                ? stats 
                : new ScaledUnitStats(stats, DataHelper.StatData, new HeroStatModifierProvider(_hero, this));
        }

        private readonly ICoopUnit _unit;
        private readonly IHeroData _hero;
        private readonly ICoopBattleMap _coopMap;
        private readonly bool _isResurrectionDisabled;
        private ReadOnlyCollection<VariableDamage> _damageModifiers;
        private WeaponRole _weaponRole;
        private IUnitStatsProvider _actualStats;

        /// <summary>
        /// Only the unit is required; the map, hero and resurrection flag default to null, null and
        /// false. Each Build call makes a new view, which subscribes to the map if one was set and
        /// needs its own Dispose.
        /// </summary>
        public class Builder
        {
            public Builder(ICoopUnit unit)
            {
                Unit = unit;
            }

            internal ICoopUnit Unit { get; private set; }
            internal ICoopBattleMap CoopMap { get; private set; }
            internal bool IsResurrectionDisabled { get; private set; }
            internal IHeroData Hero { get; private set; }

            public CoopUnitInfoView Build() { return new CoopUnitInfoView(this); }
            public Builder SetResurrectionDisabled(bool disabled) { IsResurrectionDisabled = disabled; return this; }
            public Builder SetCoopMap(ICoopBattleMap coopMap) { CoopMap = coopMap; return this; }
            public Builder SetHero(IHeroData hero) { Hero = hero; return this; }
        }
    }
}
