/*
 * Represents a location defence object as a battle participant that can be visualized. Its
 * abilities are read from the server battle object and indexed by id once, in the constructor.
 * Projectile emitters and the attack animation come from the wrapped ILocationDefenceObject.
 * Visualizing an ability use always queues a cast effect; when there is a target it also plays the
 * attack animation, a random start sound and the ability's effect prefab on the target. Death uses
 * a shared empty visualizer.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Battle.View;
using Sh.Battle.Visualizers;
using Sh.Defence;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils;
using Sh.VisualEffects;
using UnityEngine;
using Log = Sh.Utils.Log;

namespace Sh.Battle
{
    public class BattleDefence : IVisualizedBattleObject
    {
        private readonly int _id;
        private readonly ILocationDefenceObject _defenceObject;
        private readonly Dictionary<int, BattleUnitAbility> _abilities = new Dictionary<int, BattleUnitAbility>();

        public BattleDefence([NotNull] BattleObject battleObjectData, [NotNull] ILocationDefenceObject defenceObject)
        {
            _id = battleObjectData.Id;
            _defenceObject = defenceObject;

            foreach (var abilityData in battleObjectData.AbilitiesList)
            {
                // Dictionary.Add throws when two abilities share an id, so ids in the battle
                // object must be unique.
                _abilities.Add(abilityData.Id, new BattleUnitAbility(abilityData.Ability, abilityData.SourceType, null));
            }
        }

        public BattleUnitAbility GetAbility(int id)
        {
            // An unknown id logs an error and returns a new default ability instead of throwing,
            // so callers always get a usable value.
            if (!HasAbility(id))
            {
                Log.Logger.Error($"no ability with id {id} for battle defence with Id {_id}");
                return new BattleUnitAbility(AbilityEntry.DefaultInstance, BattleObject.Types.AbilitySourceType.PRIMARY, null);
            }

            return _abilities[id];
        }

        public bool HasAbility(int id)
        {
            return _abilities.ContainsKey(id);
        }

        public ProjectileEmitter CreateProjectileEmitter(Settings.Ability ability)
        {
            return _defenceObject.CreateProjectileEmitter(ability);
        }

        public bool IsDefender
        {
            // A defence object is always treated as being on the defending side.
            get { return true; }
        }

        public void VisualizeAbilityUse(IVisualizerTarget target, BattleUnitAbility ability, BattleController controller, SpawnVisualizer subVisualizers)
        {
            // Queued before the target check, so the cast effect plays even when the ability has
            // no target.
            subVisualizers.Add(new CastEffectVisualizer(this, controller, ability));

            if (target == null)
            {
                return;
            }

            _defenceObject.PlayAttackAnimation();

            var startSound = ability.GetRandomStartSound();
            if (!string.IsNullOrEmpty(startSound))
            {
                Main.Instance.Audio.PlaySound(startSound, 1f);
            }

            if (!string.IsNullOrEmpty(ability.Ability.EffectPrefab))
            {
                BattleFxHelper.ShowEffectOnTarget(target, ability.Ability.EffectPrefab, false, false);
            }
        }

        public IBattleVisualizer CreateDeathVisualizer()
        {
            // No death animation is played for a defence object.
            return EmptyVisualizer.WithWarningInstance;
        }

        /// <summary>
        /// Nothing happens here when an ability result begins for a defence object.
        /// </summary>
        public void OnAbilityResultBegin(BattleUnitAbility ability, BattleController controller, SpawnVisualizer spawnVisualizer)
        {
            
        }
    }
}
