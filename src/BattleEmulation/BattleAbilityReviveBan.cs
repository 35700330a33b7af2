/*
 * Bans a unit's revival if it is dying when this effect ends. Init caches the entry and sets the
 * effect to end at now + Duration. Process fires ON_ABILITY_USE triggers with result value 0 and
 * applies the effect. Stop sets the ban for BanDuration measured from the stop time.
 */
using Sh.Settings;

namespace BattleEmulation
{
    public class BattleAbilityReviveBan : BattleUnitAbility
    {
        /// <summary>
        /// Set in Init and read in Stop, so Init must run before Stop.
        /// </summary>
        ReviveBanAbilityEntry _abilityEntry;

        public override void Init(BattleObject battleObject, BattleCalculator battleCalculator,
            BattleEffectAbility battleEffectAbility)
        {
            base.Init(battleObject, battleCalculator, battleEffectAbility);
            _abilityEntry = _battleEffectAbility.AbilityData.AbilityEntry
                .GetExtension<ReviveBanAbilityEntry>(ReviveBanAbilityEntry.Ext);
            _battleEffectAbility.ChangeEndTime(_battleCalculator.BattleTime + _abilityEntry.Duration);
        }

        public override bool Process()
        {
            _battleCalculator.CheckActivateAbilities(ActivateType.ON_ABILITY_USE,
                _battleEffectAbility.AbilityData, _battleEffectAbility.Caster, _unit, 0,
                _battleEffectAbility.Targets, AbilityCastContext.Default);
            _battleEffectAbility.Apply();
            return true;
        }

        public override void Stop()
        {
            if (_unit.IsDying())
            {
                // Example: stopping at BattleTime 30 with BanDuration 10 bans revival until 40.
                _unit.SetReviveBan(_battleCalculator.BattleTime + _abilityEntry.BanDuration);
            }
            _battleEffectAbility.ChangeEndTime(_battleCalculator.BattleTime);
            base.Stop();
        }
    }
}
