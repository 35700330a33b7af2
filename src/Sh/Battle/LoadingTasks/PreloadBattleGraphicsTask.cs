/*
 * Loading step that warms up data for a battle from its initial state, then finishes
 * synchronously. Perform makes three passes, each over both the placed objects and the summons:
 * ability data first, then unit skeletons, then visual effects. The effects pass looks abilities
 * up by id after the ability pass has requested them, and it skips any id that returns null.
 */
using System.Linq;
using Sh.Animations;
using Sh.ServerInteraction;
using Sh.VisualEffects.Factory;

namespace Sh.Battle.LoadingTasks
{
    public class PreloadBattleGraphicsTask : LoadingBaseTask
    {
        private readonly BattleData _data;

        public PreloadBattleGraphicsTask(BattleData data)
        {
            _data = data;
        }

        /// <summary>
        /// Requests skeleton data for each unit while loading. Objects without a unit, or with an
        /// empty skeleton name, are skipped.
        /// </summary>
        private void PreloadSkeletons()
        {
            foreach (var battleObject in _data.InitialState.ObjectsList)
            {
                if (battleObject.HasUnit && !string.IsNullOrEmpty(battleObject.Unit.Skeleton))
                {
                    var skeleton = AnimationUtils.GetSkeleton(battleObject.Unit.Skeleton);
                    skeleton.GetSkeletonData(false);
                }
            }

            foreach (var summoned in _data.InitialState.SummonsList)
            {
                if (summoned.Object.HasUnit && !string.IsNullOrEmpty(summoned.Object.Unit.Skeleton))
                {
                    var skeleton = AnimationUtils.GetSkeleton(summoned.Object.Unit.Skeleton);
                    skeleton.GetSkeletonData(false);
                }
            }
        }

        private void PreloadAbilitiesData()
        {
            // A set collapses ability ids shared by several objects: three units that all have
            // ability 5 produce a single request for 5.
            var abilityIds = new System.Collections.Generic.HashSet<int>();
            foreach (var battleObject in _data.InitialState.ObjectsList)
            {
                foreach (var battleObjectAbility in battleObject.AbilitiesList)
                    abilityIds.Add(battleObjectAbility.Ability.AbilityId);
            }

            foreach (var summoned in _data.InitialState.SummonsList)
            {
                foreach (var battleObjectAbility in summoned.Object.AbilitiesList)
                    abilityIds.Add(battleObjectAbility.Ability.AbilityId);
            }

            DataHelper.AbilityData.PreloadRange(abilityIds.ToList());
        }

        private void PreloadEffects()
        {
            var abilityEffects = new AbilityEffectsExtractor.EffectNamesCollection();
            foreach (var battleObject in _data.InitialState.ObjectsList)
            {
                if (battleObject.HasUnit)
                {
                    // A unit carrying any equipment of type SUPPLY_EQUIPMENT_3 adds the
                    // eff_Artefact effect. This check runs only for placed objects, not for
                    // summons.
                    if (battleObject.Unit.SlotsList.Any(s => DataHelper.EquipmentData.GetEquipment(s.Equipment.EquipmentId).Type ==
                                                             Settings.EquipmentType.SUPPLY_EQUIPMENT_3))
                    {
                        abilityEffects.Add("eff_Artefact");
                    }
                }

                foreach (var battleObjectAbility in battleObject.AbilitiesList)
                {
                    // The effect names of every ability found are gathered into one shared
                    // collection, so the factory gets a single preload call.
                    var ability = DataHelper.AbilityData.GetAbilityById(battleObjectAbility.Ability.AbilityId);
                    if (ability != null)
                        AbilityEffectsExtractor.ExtractEffects(ability, abilityEffects);
                }
            }

            foreach (var summoned in _data.InitialState.SummonsList)
            {
                foreach (var battleObjectAbility in summoned.Object.AbilitiesList)
                {
                    var ability = DataHelper.AbilityData.GetAbilityById(battleObjectAbility.Ability.AbilityId);
                    if (ability != null)
                        AbilityEffectsExtractor.ExtractEffects(ability, abilityEffects);
                }
            }

            EffectsFactory.Instance.PreloadBattleEffects(abilityEffects.GetResult());
        }

        protected override void Perform()
        {
            PreloadAbilitiesData();
            PreloadSkeletons();
            PreloadEffects();
            Finished();
        }
    }
}
