/*
 * Assembles an object's final ability list from its own abilities plus, when a hero is set, the
 * abilities that hero gives out to the object's weapon role. It then drops abilities and
 * sub-abilities that the modifier controller disables for that role and side. Given-out abilities
 * get fresh ids above the highest existing id, with their parent links remapped through the same
 * map. For summon abilities, the hero's matching summon records are copied to this object. SetHero
 * must come before Build for hero abilities and the role to count; without it, _role keeps its
 * default during the disabled check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units.Stats;

namespace BattleEmulation
{
    public class ObjectAbilityBuilder
    {
        readonly IList<Sh.ServerInteraction.BattleObject.Types.ObjectAbility> _initialAbilities;
        readonly BattleModifierController _modifierController;
        readonly int _id;
        readonly Side _side;
        WeaponRole _role;
        
        IList<BattleInitialState.Types.Summon> _summons;
        
        readonly IDataHelperAbility _abilitiesData;
        IHeroGiveoutAbilitiesProvider _hero;

        public ObjectAbilityBuilder(int objectId,
            Side objectSide,
            IList<Sh.ServerInteraction.BattleObject.Types.ObjectAbility> protoAbilities,
            BattleModifierController modifierController,
            IDataHelperAbility abilitiesData)
        {
            _id = objectId;

            _side = objectSide;

            // Abilities marked GIVE_OUT_TO_UNITS are left out of the object's own list.
            _initialAbilities = protoAbilities.Where(oa => 
                !oa.HasUsageRule || oa.UsageRule.Type != ObjectAbilityUsageType.GIVE_OUT_TO_UNITS).ToList();

            _modifierController = modifierController;
            _abilitiesData = abilitiesData;
        }

        public void SetHero(IHeroGiveoutAbilitiesProvider hero, WeaponRole unitRole,
            IList<BattleInitialState.Types.Summon> summons)
        {
            _hero = hero;
            _role = unitRole;
            _summons = summons;
        }

        public IList<Sh.ServerInteraction.BattleObject.Types.ObjectAbility> Build()
        {
            var abilities = new List<Sh.ServerInteraction.BattleObject.Types.ObjectAbility>(_initialAbilities);

            // New ids start after the highest existing id; for example, with ids 3 and 7 the first
            // given-out ability gets 8.
            int freeKey = abilities.Count > 0 ? abilities.Max(a => a.Id) : 0;

            if (_hero != null)
            {
                // Maps the hero's ability ids to new ids, and a parent named before its own entry
                // reserves an id early; for example, hero ability 5 with parent 2 gets 8 and the
                // parent gets 9, and when ability 2 comes later it reuses 9.
                var keyMap = new Dictionary<int, int>();

                foreach (var ability in _hero.GetGiveoutAbilities(_role))
                {
                    if (!keyMap.ContainsKey(ability.Id))
                    {
                        keyMap[ability.Id] = ++freeKey;
                    }

                    if (ability.HasParentAbilityId && !keyMap.ContainsKey(ability.ParentAbilityId))
                    {
                        keyMap[ability.ParentAbilityId] = ++freeKey;
                    }

                    // Given-out copies have no use limit and no usage rule, and are marked
                    // PRIMARY.
                    var newAbility = new Sh.ServerInteraction.BattleObject.Types.ObjectAbility(keyMap[ability.Id],
                        ability.Ability,
                        null,
                        ability.HasParentAbilityId ? (int?)keyMap[ability.ParentAbilityId] : null,
                        Sh.ServerInteraction.BattleObject.Types.AbilitySourceType.PRIMARY,
                        null);

                    abilities.Add(newAbility);

                    if (_abilitiesData.GetAbilityByEntry(ability.Ability).Type == Ability.Types.Type.SUMMON)
                    {
                        // Items are added to _summons while it is being looped over, so the loop
                        // runs over a copy taken before any item is added.
                        foreach (var summon in _summons.ToList())
                        {
                            // Matches records of the hero and its original ability id, and adds a
                            // record for this object and the new ability id with the same summoned
                            // object; the list is the one passed to SetHero, so the caller sees
                            // the additions.
                            if (summon.SummonerId == _hero.Id && summon.SummonerAbilityId == ability.Id)
                            {
                                _summons.Add(new BattleInitialState.Types.Summon(_id, newAbility.Id, summon.Object));
                            }
                        }
                    }
                }
            }

            // Given-out abilities go through the same disabled filter as the object's own
            // abilities.
            return RemoveDisabledAbilities(abilities);
        }

        IList<Sh.ServerInteraction.BattleObject.Types.ObjectAbility> RemoveDisabledAbilities(IList<Sh.ServerInteraction.BattleObject.Types.ObjectAbility> abilities)
        {
            var result = new List<Sh.ServerInteraction.BattleObject.Types.ObjectAbility>();

            foreach (var ability in abilities)
            {
                if (_modifierController.IsAbilityDisabled(ability.Ability.AbilityId, _role, _side))
                {
                    continue;
                }

                // Disabled sub-abilities are removed from a copy of the ability entry through
                // reflection on the private field, since the entry may be shared with objects of
                // other roles or sides, for which they are not disabled.
                var subAbilities = ability.Ability.SubAbilitiesList.Where(a => !_modifierController.IsAbilityDisabled(a.AbilityId, _role, _side)).ToList();

                // Only the entry's direct sub-abilities are checked, and an entry is copied only
                // when at least one was removed; otherwise the original ability is kept unchanged.
                if (subAbilities.Count != ability.Ability.SubAbilitiesList.Count)
                {
                    // MemberwiseClone makes a shallow copy that shares every other field with the
                    // original entry, and the rebuilt ObjectAbility keeps the original id, use
                    // limit, parent, source type and usage rule.
                    var entry = (AbilityEntry) typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ability.Ability, null);
                    entry.GetType().GetField("subAbilities_", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(entry,
new System.Collections.ObjectModel.ReadOnlyCollection<AbilityEntry>(subAbilities));
                    result.Add(new Sh.ServerInteraction.BattleObject.Types.ObjectAbility(ability.Id, entry,
                        ability.HasUseLimit ? (int?)ability.UseLimit : null,
                        ability.HasParentAbilityId ? (int?)ability.ParentAbilityId : null,
                        ability.HasSourceType ? (Sh.ServerInteraction.BattleObject.Types.AbilitySourceType?)ability.SourceType : null,
                        ability.UsageRule));
                    continue;
                }

                result.Add(ability);
            }

            return result;
        }
    }
}
