/*
 * A hero battle object that picks one of two ability strategies in Init. Auto cast defers to the
 * base ability logic and reacts to activation triggers. Manual cast fires abilities only through
 * ActivateAbility. Init must run before use, because it creates the power calculator and the
 * strategy and splits the hero's modifiers. Unit stat modifiers are kept for others to read, and
 * all other modifiers are added to the calculator's shared modifier set until OnSquadDeath removes
 * them again. Movement goes through a linear controller, and SetCurState reports when moves begin
 * and end to the battle turns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleEmulation
{
    public class BattleHero: BattleObject, IBattleUnit, IHeroGiveoutAbilitiesProvider, IMovableObject
    {
        public BattleHero(BattleCalculator battleCalculator) :
            base(battleCalculator)
        {
            // The lists are created here so they exist even before Init fills them.
            UnitStatModifiers = new List<IBattleModifier>();
            _globalModifiers = new List<IBattleModifier>();
            _giveoutAbilities = new List<Sh.ServerInteraction.BattleObject.Types.ObjectAbility>();
            _movementController = new LinearMovementController(this, BattleCalculator);
        }

        /// <summary>
        /// A fixed speed, which is also reported in every MoveBegin turn.
        /// </summary>
        public double MoveSpeed
        {
            get { return 6d; }
        }

        public bool CanMove
        {
            get { return true; }
        }

        public WeaponRole Role
        {
            get { return WeaponRole.UNKNOWN_ROLE; }
        }
        public IList<IBattleModifier> UnitStatModifiers { get; private set; }
        /// <summary>
        /// Holds the modifiers added to the shared battle modifiers, so OnSquadDeath can remove
        /// exactly the same instances.
        /// </summary>
        private IList<IBattleModifier> _globalModifiers { get; set; }

        public void Init(Sh.ServerInteraction.BattleObject objectData, ILifetimeController lifetimeController, bool abilityAutoCast)
        {
            _power = new BattleHeroPowerCalculator(objectData.Hero.View, BattleCalculator.DataProvider.HeroesData);

            // Only abilities with a usage rule of GIVE_OUT_TO_UNITS are kept here. They still stay
            // in the list passed to the ability builder below.
            _giveoutAbilities = objectData.AbilitiesList.Where(a => a.HasUsageRule 
                && a.UsageRule.Type == ObjectAbilityUsageType.GIVE_OUT_TO_UNITS).ToList();
            
            var abilityBuilder = new ObjectAbilityBuilder(objectData.Id, objectData.Side, objectData.AbilitiesList,
                BattleCalculator.BattleModifiers, BattleCalculator.DataProvider.AbilityData);

            // The strategy is fixed for the hero's lifetime, and every overridden ability hook
            // below forwards to it.
            _heroAbilityStrategy = abilityAutoCast ? 
                (IAbilityCastStrategy)new AutoCastStrategy(this) : 
                new ManualCastStrategy(this);
            
            // InitModifiers must fill _globalModifiers before it is appended, or nothing would
            // reach the shared modifier set.
            InitModifiers(objectData.Hero.ModifiersList, objectData.Side);
            BattleCalculator.BattleModifiers.AppendModifiers(_globalModifiers);
            
            // The object id is passed for both of the first two parameters.
            Init(objectData.Id, objectData.Id, objectData.SummonerId, objectData.Side, abilityBuilder.Build(), objectData.WaveNum, lifetimeController);
        }

        private void InitModifiers(IList<BattleModifier> modifiers, Side heroSide)
        {
            foreach (var m in modifiers)
            {
                var wrapper = ConvertHeroModifier(m, heroSide);
                // The continue applies to the foreach, so a UNIT_STAT_MODIFIER skips the global
                // list. Each modifier therefore lands in exactly one list.
                switch (m.Type)
                {
                    case BattleModifier.Types.BattleModifierType.UNIT_STAT_MODIFIER:
                        UnitStatModifiers.Add(wrapper);
                        continue;
                }

                _globalModifiers.Add(wrapper);
            }
        }

        private static IBattleModifier ConvertHeroModifier(BattleModifier modifier, Side heroSide)
        {
            // Every hero modifier is wrapped with the hero's side as its side condition.
            var result = new BattleModifierWrapper(modifier);
            result.SetSideCondition(heroSide);
            return result;
        }

        public IList<Sh.ServerInteraction.BattleObject.Types.ObjectAbility> GetGiveoutAbilities(WeaponRole role)
        {
            // UNKNOWN_ROLE returns all giveout abilities; any other role returns only those whose
            // usage rule has that role. A new list is returned each time.
            return _giveoutAbilities.Where(a => role == WeaponRole.UNKNOWN_ROLE || a.UsageRule.Role == role).ToList();
        }

        #region Private Movement
        
        /// <summary>
        /// forceUpdatePos is ignored, and the strategy alone decides.
        /// </summary>
        public override bool ProcessToAttackTarget(bool forceUpdatePos)
        {
            return _heroAbilityStrategy.ProcessToAttackTarget();
        }

        protected override void UseAbility()
        {
            _heroAbilityStrategy.UseAbility();
        }

        protected override void InitAbility()
        {
            base.InitAbility();
            // After the base picks the current ability, any ability with no uses left is dropped
            // so it is not cast.
            if (_curAbility != null && _curAbility.UseCount <= 0)
                _curAbility = null;
        }

        protected override void ActivateConditionAbilities()
        {
            _heroAbilityStrategy.HandleAbilityCondition();
        }

        public void CheckActivateAbilities(ActivateType activateType, BattleAbilityData dependedAbilityData, BattleObject source, BattleObject target, int dependedValue, List<int> dependedAbilityTargets, AbilityCastContext context)
        {
            _heroAbilityStrategy.CheckActivateAbilities(activateType, dependedAbilityData, source, target, dependedValue, dependedAbilityTargets, context);
        }

        public bool ActivateAbility(int abilityId)
        {
            return _heroAbilityStrategy.ActivateAbility(abilityId);
        }

        private interface IAbilityCastStrategy
        {
            bool ProcessToAttackTarget();
            void UseAbility();
            void HandleAbilityCondition();
            bool ActivateAbility(int abilityId);
            void CheckActivateAbilities(ActivateType activateType, BattleAbilityData dependedAbilityData, BattleObject source, BattleObject target, int dependedValue, List<int> dependedAbilityTargets, AbilityCastContext context);
        }

        /// <summary>
        /// Lets the base class drive ability use and condition checks, and turns battle events into
        /// activation triggers for the hero's trigger abilities.
        /// </summary>
        private class AutoCastStrategy : IAbilityCastStrategy
        {
            private readonly BattleHero _hero;
            
            public AutoCastStrategy(BattleHero hero)
            {
                _hero = hero;
            }
            
            public bool ProcessToAttackTarget()
            {
                return true;
            }

            public void UseAbility()
            {
                _hero.TryUseAbility();
            }

            public void HandleAbilityCondition()
            {
                _hero.TryActivateConditionAbilities();
            }

            public bool ActivateAbility(int abilityId)
            {
                PortableLog.Error("Should never be called in auto mode");
                return false;
            }

            public void CheckActivateAbilities(ActivateType activateType, BattleAbilityData dependedAbilityData, BattleObject source, BattleObject target, int dependedValue, List<int> dependedAbilityTargets, AbilityCastContext context)
            {
                // FIGHT_BEGIN fires a trigger with no team and returns early, so source and target
                // are not read for it.
                if (activateType == Sh.Settings.ActivateType.FIGHT_BEGIN)
                {
                    var trigger = new ActivateAbilityTrigger(activateType, null, null, false,
                        Sh.Settings.TargetTypeTeam.NO_TEAM, null, false, null, null, null);
                    _hero.ActivateTriggerAbilities(trigger, target, source, dependedAbilityData, dependedValue, dependedAbilityTargets, context);
                    {
                        return;
                    }
                }
                
                // By default the event source decides both whether the hero itself is involved and
                // which team the trigger targets. A source id of 0 is flagged as AI.
                bool isSourceFromCurrentHero = source.Id == _hero.Id;
                bool isSourceAi = source.Id == 0;
                var targetTypeTeam = source.Side == _hero.Side ? TargetTypeTeam.TEAMMATES : TargetTypeTeam.ENEMY;

                Sh.Settings.Ability.Types.Type? dependedAbilityType = null;
                IList<Sh.Settings.Ability.Types.Tag> dependedAbilityTags = null;
                if (dependedAbilityData != null)
                {
                    dependedAbilityType = dependedAbilityData.Ability.Type;
                    dependedAbilityTags = dependedAbilityData.Ability.TagsList;
                }

                // For death, incoming damage and incoming heal, the affected target decides
                // instead. For example, an enemy unit dying gives ENEMY and false for the hero
                // flag.
                if (activateType == Sh.Settings.ActivateType.ON_DEATH)
                {
                    isSourceFromCurrentHero = target.Id == _hero.Id;
                    targetTypeTeam = target.Side == _hero.Side ? TargetTypeTeam.TEAMMATES : TargetTypeTeam.ENEMY;
                }
                else if (activateType == Sh.Settings.ActivateType.RECEIVE_DAMAGE || activateType == Sh.Settings.ActivateType.RECEIVE_HEAL)
                {
                    isSourceFromCurrentHero = target.Id == _hero.Id;
                    targetTypeTeam = target.Side == _hero.Side ? TargetTypeTeam.TEAMMATES : TargetTypeTeam.ENEMY;
                }
                else if (activateType == Sh.Settings.ActivateType.CAUSE_DEFAULT_ATTACK_DAMAGE || activateType == Sh.Settings.ActivateType.CAUSE_DAMAGE ||
                         activateType == Sh.Settings.ActivateType.CAUSE_HEAL)
                {
                    isSourceFromCurrentHero = source.Id == _hero.Id;
                    targetTypeTeam = source.Side == _hero.Side ? TargetTypeTeam.TEAMMATES : TargetTypeTeam.ENEMY;
                }
                else if (activateType == Sh.Settings.ActivateType.ON_ABILITY_USE)
                {
                    // Revive and disable abilities are judged by their target, and summons by
                    // their caster. Other depended ability types keep the source-based defaults.
                    if (dependedAbilityType == Sh.Settings.Ability.Types.Type.REVIVE || dependedAbilityType == Sh.Settings.Ability.Types.Type.DISABLE)
                    {
                        isSourceFromCurrentHero = target.Id == _hero.Id;
                        targetTypeTeam = target.Side == _hero.Side ? TargetTypeTeam.TEAMMATES : TargetTypeTeam.ENEMY;
                    }
                    else if (dependedAbilityType == Sh.Settings.Ability.Types.Type.SUMMON)
                    {
                        isSourceFromCurrentHero = source.Id == _hero.Id;
                        targetTypeTeam = source.Side == _hero.Side ? TargetTypeTeam.TEAMMATES : TargetTypeTeam.ENEMY;
                    }
                }

                var dependedTrigger = new ActivateAbilityTrigger(activateType, null, dependedAbilityType, isSourceFromCurrentHero, targetTypeTeam, null, 
                    isSourceAi, null, null, dependedAbilityTags);
                _hero.ActivateTriggerAbilities(dependedTrigger, target, source, dependedAbilityData, dependedValue, dependedAbilityTargets, context);
            }
        }

        /// <summary>
        /// Abilities fire only when ActivateAbility is called. The trigger, condition and use hooks
        /// are empty, so nothing is cast on its own.
        /// </summary>
        private class ManualCastStrategy : IAbilityCastStrategy
        {
            private readonly BattleHero _hero;
            
            public ManualCastStrategy(BattleHero hero)
            {
                _hero = hero;
            }
            
            public bool ProcessToAttackTarget()
            {
                // The hero moves to attack a target only while an activated ability is in use.
                return _hero._curState == BattleObjectState.AbilityUse;
            }

            public bool ActivateAbility(int abilityId)
            {
                // A second activation is refused while an ability is still current.
                if (_hero._curAbility != null)
                    return false;

                // Ids are looked up first in the regular abilities and then in the condition
                // abilities.
                var newAbility = _hero.AbilitiesData.FirstOrDefault(abilityData => abilityData.ObjectAbilityId == abilityId);
                if (newAbility == null)
                    newAbility = _hero._conditionAbilities.FirstOrDefault(abilityData => abilityData.ObjectAbilityId == abilityId);

                if (newAbility == null)
                {
                    PortableLog.Error("Bad hero ability id : " + abilityId);
                    return false;
                }

                if (newAbility.UseCount <= 0 || _hero.IsAbilityOnCooldown(newAbility.ObjectAbilityId))
                {
                    PortableLog.Error("Can't use hero ability : " + abilityId);
                    return false;
                }

                // If no target is found, _curAbility stays null and the call returns false without
                // spending a use.
                if (_hero.InitAbilityTarget(newAbility, false))
                {
                    _hero.TryApplyResurrector(newAbility, _hero.AbilityTarget.TargetObject);
                    _hero._curAbility = newAbility;
                }

                if (_hero._curAbility == null)
                    return false;

                // One use is spent, and a cooldown starting at the current battle time is set only
                // when the ability has a positive cooldown.
                _hero._curAbility.UseCount -= 1;
                if (_hero._curAbility.Helper.GetCooldown() > 0)
                {
                    _hero.SetAbilityCooldown(_hero._curAbility.ObjectAbilityId, _hero.BattleTime, _hero._curAbility.Helper.GetCooldown());
                }

                // Delays at or below float.Epsilon count as zero. At battle time 10 with a 0.5
                // delay, both the next ability time and the effect time become 10.5.
                var effectDelay = _hero._curAbility.Ability.EffectDelay > float.Epsilon ? _hero._curAbility.Ability.EffectDelay : 0;
                _hero._nextAbilityTime = _hero._effectAbilityTime = _hero.BattleTime + effectDelay;
                _hero.SetCurState(BattleObjectState.AbilityUse);

                return true;
            }

            public void CheckActivateAbilities(ActivateType activateType, BattleAbilityData dependedAbilityData, BattleObject source, BattleObject target, int dependedValue, List<int> dependedAbilityTargets, AbilityCastContext context)
            {
            }

            public void UseAbility()
            {
            }

            public void HandleAbilityCondition()
            {
            }
        }
        
        /// <summary>
        /// The time must be set before the controller moves, because the move is computed at the
        /// new time.
        /// </summary>
        public void ProcessMove(double time)
        {
            SetCurTime(time);
            _movementController.ProcessMove();
        }
        
        public void MoveTo(Vector2d targetPos)
        {
            _movementController.MoveTo(targetPos);
        }

        public override void SetCurState(BattleObjectState state)
        {
            // The previous state is captured so that leaving Move can be told apart from other
            // state changes.
            BattleObjectState prevState = _curState;
            base.SetCurState(state);

            // Leaving Move reports where the move ended and clears the controller before any new
            // move is reported.
            if (_curState != prevState && prevState == BattleObjectState.Move)
            {
                BattleCalculator.OnUnitMoveDone(Id, CurPos, false);
                _movementController.Clear();
            }

            // If IsMoving is true after the change, a MoveBegin turn is recorded with the current
            // position, direction and speed.
            if (IsMoving())
                BattleCalculator.BattleTurns.MoveBegin(Id, CurPos, _movementController.MoveDirection, MoveSpeed, false);
        }
        
        /// <summary>
        /// Stopping through SetCurState makes sure a move-done event is sent before the death. The
        /// global modifiers added in Init are then removed from the shared set.
        /// </summary>
        public void OnSquadDeath()
        {
            if (IsMoving())
                SetCurState(BattleObjectState.Idle);

            BattleCalculator.BattleModifiers.RemoveModifiers(_globalModifiers);
            BattleCalculator.BattleTurns.UnitDie(this);
        }
        
        /// <summary>
        /// This calls the base method directly. Calling UseAbility here would reach the override,
        /// which goes back to the strategy and would recurse without end.
        /// </summary>
        private void TryUseAbility()
        {
            base.UseAbility();
        }

        /// <summary>
        /// This bypasses the override for the same reason as TryUseAbility.
        /// </summary>
        private void TryActivateConditionAbilities()
        {
            base.ActivateConditionAbilities();
        }

        /// <summary>
        /// Returns the first ability that is not a sub ability, looking in the regular abilities
        /// before the condition abilities. It returns null if neither has one.
        /// </summary>
        public BattleAbilityData GetMainAbility()
        {
            var mainAbility = AbilitiesData.FirstOrDefault(a => a.Ability.ActivateType != ActivateType.SUB_ABILITY);
            if (mainAbility != null)
                return mainAbility;
            return _conditionAbilities.FirstOrDefault(a => a.Ability.ActivateType != ActivateType.SUB_ABILITY);
        }

        #endregion
        
        #region Privates

        private BattleHeroPowerCalculator _power;
        private IAbilityCastStrategy _heroAbilityStrategy;
        private IList<Sh.ServerInteraction.BattleObject.Types.ObjectAbility> _giveoutAbilities;

        private readonly LinearMovementController _movementController;

        #endregion

        /// <summary>
        /// _power is set only in Init, so this must not be called before Init.
        /// </summary>
        public int GetPower()
        {
            return _power.CalculatePower();
        }
    }
}
