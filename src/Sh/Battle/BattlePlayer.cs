/*
 * Represents a battle side that has no unit body but can still be targeted by and show visual
 * effects. It keeps its abilities by id and a single physical point worked out from a zone number.
 * The constructor builds the abilities from the server list and places the point at zone 0, and
 * ChangeZone moves it later. Ability use queues a cast visualizer, then plays sound and prefab
 * effects on the target, while added effects are positioned at the current point.
 */
using System.Collections.Generic;
using static Sh.ServerInteraction.BattleObject.Types;
using Sh.Utils.Log;
using Sh.VisualEffects;
using Sh.Battle.Visualizers;
using Sh.Settings;
using UnityEngine;
using Ability = Sh.Settings.Ability;

namespace Sh.Battle {
    using View;

    public class BattlePlayer : IVisualizedBattleObject, IVisualizerTarget {
        private readonly int _id;

        private readonly Transform _effectsParent;

        private Vector3 _physicalPosition;

        private EffectsByIdCollection _effectsCollection;

        private readonly Dictionary<int, BattleUnitAbility> _abilities = new Dictionary<int, BattleUnitAbility>();

        public BattlePlayer(
            int id, IEnumerable<ObjectAbility> abilities, bool isDefender, Transform effectsParent) {
            _id = id;
            IsDefender = isDefender;
            foreach (var a in abilities) {
                // Dictionary.Add throws if the incoming list repeats an ability id.
                _abilities.Add(a.Id,
                    new BattleUnitAbility(a.Ability, a.SourceType, null));
            }
            _effectsParent = effectsParent;
            _physicalPosition = CalculatePhysicalPosition(0);
        }
        
        public int Id { get { return _id; } }

        public bool IsDefender { get; private set; }

        public void OnAbilityResultBegin(
            BattleUnitAbility ability, BattleController controller,
            SpawnVisualizer spawnVisualizer) {}

        /// <summary>
        /// An unknown id logs an error and returns a new ability built from the default entry as
        /// PRIMARY, so callers never get null; that result is not stored.
        /// </summary>
        public BattleUnitAbility GetAbility(int id) {
            if (!HasAbility(id)) {
                Logger.Error("no ability with id " + id + " for battle defence with Id " + _id);
                return new BattleUnitAbility(AbilityEntry.DefaultInstance, AbilitySourceType.PRIMARY, null);
            }
            return _abilities[id];
        }

        public bool HasAbility(int id) {
            return _abilities.ContainsKey(id);
        }
        
        public ProjectileEmitter CreateProjectileEmitter(Ability ability) {
            Logger.Error("BattlePlayer.CreateProjectileEmitter makes no sense");
            // Both the emitter start and its target are the zero vector.
            return new ProjectileEmitter(Vector3.zero, new ProjectileTargetPoint(Vector3.zero));
        }

        public void VisualizeAbilityUse(
            IVisualizerTarget target, BattleUnitAbility ability, BattleController controller, 
            SpawnVisualizer subVisualizers) {
            // The cast visualizer is queued even when target is null; sound and prefab need a
            // target.
            subVisualizers.Add(new CastEffectVisualizer(this, controller, ability)); 
            if (target == null) return;
            var sound = ability.GetRandomStartSound();
            if (!string.IsNullOrEmpty(sound)) {
                Main.Instance.Audio.PlaySound(sound, 1f);
            }

            if (!string.IsNullOrEmpty(ability.Ability.EffectPrefab)) {
                BattleFxHelper.ShowEffectOnTarget(target, ability.Ability.EffectPrefab, false, false);
            }
        }
        
        public Vector3 GetPhysicalPosition() {
            return _physicalPosition;
        }

        /// <summary>
        /// Parenting happens only on request, but the position is always set to the current zone
        /// point, so effects added before ChangeZone keep the older point.
        /// </summary>
        public void AddEffect(IVisualEffect effect, bool attachToTransform) {
            if (attachToTransform) {
                effect.SetParent(_effectsParent);
            }
            effect.PositionToTarget(new ProjectileTargetPoint(_physicalPosition));
        }

        public EffectsByIdCollection GetEffectsCollection() {
            // Created on the first call and reused afterwards.
            return _effectsCollection ?? (_effectsCollection = new EffectsByIdCollection());
        }

        public void ChangeZone(int zoneNum) {
            _physicalPosition = CalculatePhysicalPosition(zoneNum);
        }
        
        private Vector3 CalculatePhysicalPosition(int zoneNum) {
            const float zoneSize = 18f;
            const float zoneInterval = 2f;

            // Zones are 18 wide with a gap of 2, so zone n centres at 20n + 9; zone 2 gives 49.
            var logicX = ((zoneSize + zoneInterval) * zoneNum) + (zoneSize / 2);

            return CoordinatesConverter.LogicToPhysical(logicX, 0f);
        }

        public IBattleVisualizer CreateDeathVisualizer() {
            // Returns a shared instance rather than a new visualizer.
            return EmptyVisualizer.WithWarningInstance;
        }
    }
}
