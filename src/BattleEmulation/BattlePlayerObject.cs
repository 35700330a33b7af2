/*
 * A player-controlled battle object that holds a stock of abilities with use counts and cooldowns
 * instead of attacking. AddAbility grants uses, and UseAbility(int) checks the stock, picks a
 * target and starts the ability. It then puts the object into the AbilityUse state, and
 * ProcessToAttackTarget reports that state. In refund mode, set by SetRefund, abilities run
 * without spending uses or starting cooldowns.
 */
using UnityEngine;
using System.Linq;

namespace BattleEmulation
{
    public class BattlePlayerObject : BattleObject
    {
        private bool _isRefund;

        public BattlePlayerObject(BattleCalculator battleCalculator) : base(battleCalculator)
        {

        }

        /// <summary>
        /// Adds one use to the first entry with this id only; an unknown id is ignored.
        /// </summary>
        public void AddAbility(int objectAbilityId)
        {
            foreach (var ability in AbilitiesData)
            {
                if (ability.ObjectAbilityId == objectAbilityId)
                {
                    ability.UseCount++;
                    break;
                }
            }
        }

        /// <summary>
        /// Does nothing here; player abilities start only through UseAbility(int).
        /// </summary>
        protected override void UseAbility()
        {
        }

        public void SetRefund()
        {
            _isRefund = true;
        }

        /// <summary>
        /// Sums over every entry with the id, so duplicate entries are counted together.
        /// </summary>
        public int GetAbilitiesCount(int objectAbilityId)
        {
            return AbilitiesData.Where(abilityData => abilityData.ObjectAbilityId == objectAbilityId).Sum(abilityData => abilityData.UseCount);
        }

        public override bool ProcessToAttackTarget(bool forceUpdatePos)
        {
            return _curState == BattleObjectState.AbilityUse;
        }

        public bool UseAbility(int abilityId)
        {
            // Only one ability can be in progress; a second request fails until _curAbility is
            // cleared.
            if (_curAbility != null)
            {
                return false;
            }

            BattleAbilityData curAbilityData = AbilitiesData.FirstOrDefault(abilityData => abilityData.ObjectAbilityId == abilityId);

            if (curAbilityData == null)
            {
                PortableLog.Error("Bad player ability id : " + abilityId);
                return false;
            }

            if (curAbilityData.UseCount <= 0 || IsAbilityOnCooldown(curAbilityData.ObjectAbilityId))
            {
                PortableLog.Error("Can't use player ability : " + abilityId);
                return false;
            }

            // Refunded uses skip the living-attacker check.
            if (!_isRefund)
            {
                var attackerUnits = BattleCalculator.GetAttackerUnits();

                if (attackerUnits.All(u => u.IsDying() || u.IsDead()))
                {
                    PortableLog.Warning("Skipping ability usage because all attacker units died");
                    return false;
                }
            }
            
            // If no target is found, _curAbility stays null and the call fails below without
            // spending a use.
            if (InitAbilityTarget(curAbilityData, _isRefund))
            {
                TryApplyResurrector(curAbilityData, AbilityTarget.TargetObject);
                _curAbility = curAbilityData;
            }

            if (_curAbility == null)
            {
                return false;
            }

            if (!_isRefund)
            {
                _curAbility.UseCount--;

                // Every ability sharing this ability's SourceType, including itself, gets this
                // ability's cooldown, starting from the current BattleTime.
                if (_curAbility.Ability.HasCooldown)
                {
                    foreach (var abilityData in AbilitiesData)
                    {
                        if (abilityData.SourceType != _curAbility.SourceType)
                        {
                            continue;
                        }
                        
                        if (_curAbility.Helper.GetCooldown() > 0)
                        {
                            SetAbilityCooldown(abilityData.ObjectAbilityId, BattleTime, _curAbility.Helper.GetCooldown());
                        }
                    }
                }
            }

            // Delays at or below float.Epsilon count as zero, so the effect lands at the current
            // BattleTime.
            double effectDelay = _curAbility.Ability.EffectDelay > float.Epsilon ? _curAbility.Ability.EffectDelay : 0f;
            _nextAbilityTime = _effectAbilityTime = BattleTime + effectDelay;

            SetCurState(BattleObjectState.AbilityUse);

            return true;
        }
    }
}
