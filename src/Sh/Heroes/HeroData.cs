/*
 * Holds a hero's name, constellation items and relic slots, and derives the hero's power and
 * in-battle modifiers from them. Instances come only from the two static factories. One loads
 * server data, or defaults when that is null. The other starts from defaults and applies the
 * configured initial levels and slots. Changes to constellation items and to slots both raise
 * PowerChanged, and slot changes also raise RelicSlotsChanged first. Battle queries build one
 * sequence of active skills: the current level of each slotted relic, plus each non-relic item
 * above level 0. They then filter that sequence by effect type and unit conditions.
 */
using System.Collections.Generic;
using System.Linq;
using Sh;
using Sh.Heroes;
using Sh.Heroes.SkillTree;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Heroes
{
    public class HeroData : IHeroData
    {
        private string _name;
        private readonly Sh.Heroes.SkillTree.HeroConstellations _constellations;
        private readonly HeroSlots _slots;

        private HeroData()
        {
            _constellations = new Sh.Heroes.SkillTree.HeroConstellations();
            // Subscribing here means any constellation item change is reported as a power change,
            // since power is computed from the constellations.
            _constellations.ItemsChanged += DispatchPowerChanged;

            _slots = new HeroSlots();
        }

        public event System.Action NameChanged;
        public event System.Action RelicSlotsChanged;
        public event System.Action PowerChanged;

        private void DispatchPowerChanged()
        {
            if (PowerChanged != null)
            {
                PowerChanged();
            }
        }

        private void Load(Sh.ServerInteraction.HeroView locationHero)
        {
            _name = locationHero.Name;
            _constellations.Load(locationHero);
            // Slots are loaded after the constellations because slot loading takes the
            // constellations as input.
            _slots.Load(locationHero, _constellations);
        }

        public bool HasName()
        {
            return !string.IsNullOrEmpty(_name);
        }

        public string GetName()
        {
            // An empty or null name falls back to the localized default name from the hero
            // settings.
            return string.IsNullOrEmpty(_name)
                   ? Localization.Get(DataHelper.Heroes.GetHeroSettings().DefaultNameLID)
                   : _name;
        }

        public IHeroConstellations GetConstellations()
        {
            return _constellations;
        }

        public IHeroSlots GetSlots()
        {
            return _slots;
        }

        public int GetPower()
        {
            return HeroPowerCalculator.Calculate(_constellations, _slots);
        }

        /// <summary>
        /// Returns the concrete constellations type so callers can change items. GetConstellations
        /// exposes only the interface.
        /// </summary>
        public HeroConstellations GetMutableConstellations()
        {
            return _constellations;
        }

        public static HeroData CreateFromServerData(Sh.ServerInteraction.HeroView locationHero)
        {
            var hero = new HeroData();
            if (locationHero != null)
            {
                hero.Load(locationHero);
            }
            else
            {
                hero._constellations.InitDefault();
            }

            return hero;
        }

        /// <summary>
        /// Starts from the default constellations and then applies the initial state's items in
        /// order. Unknown ids are logged and skipped. A slot given for a non-relic item is logged
        /// and ignored, although its level is still set.
        /// </summary>
        public static HeroData CreateInitialHero()
        {
            Hero.Types.InitialState initialState = DataHelper.Heroes.GetInitialData();
            var hero = new HeroData();
            hero._constellations.InitDefault();

            if (initialState != null)
            {
                foreach (Hero.Types.InitialItem it in initialState.ItemsList)
                {
                    HeroConstellationItem constellationItem = hero._constellations.GetMutableItemById(it.Id);
                    if (constellationItem == null)
                    {
                        Utils.Log.Logger.ErrorFormat("HeroData.CreateInitialHero no item id {0}", it.Id);
                        continue;
                    }

                    constellationItem.SetLevel(it.Level);
                    if (it.HasSlot)
                    {
                        if (constellationItem.IsRelic())
                        {
                            hero._slots.SetItemToSlot(constellationItem.AsRelic(), it.Slot);
                        }
                        else
                        {
                            Utils.Log.Logger.ErrorFormat("HeroData.CreateInitialHero item is not relic to be placed in slot (id {0})", it.Id);
                        }
                    }
                }
            }

            return hero;
        }

        /// <summary>
        /// NameChanged is raised on every call, even when the name is the same.
        /// </summary>
        public void SetName(string newName)
        {
            _name = newName;
            
            if (NameChanged != null)
            {
                NameChanged();
            }
        }

        public void RemoveItemFromSlot(int itemId)
        {
            _slots.RemoveItemFromSlot(itemId);
            DispatchSlotsChanged();
        }

        public void SetItemToSlot(HeroConstellationRelic item, int slotIndex)
        {
            _slots.SetItemToSlot(item, slotIndex);
            DispatchSlotsChanged();
        }

        private void DispatchSlotsChanged()
        {
            if (RelicSlotsChanged != null)
            {
                RelicSlotsChanged();
            }
            
            DispatchPowerChanged();
        }

        /// <summary>
        /// For each active battle-modifier skill, this looks up the modifier definition and keeps
        /// only unit stat modifiers. It then drops those whose conditions reject this unit and
        /// returns their stat modifiers as a list. The definition is looked up twice per effect:
        /// once to check its type and once to carry it forward.
        /// </summary>
        public IList<UnitStatModifier> GetStatModifiersForUnit(IUnitStatsModifierRecepient unit)
        {
            return GetActiveSkills()
                   .Where(s => s.Effect.Type == ConstellationEffect.Types.Type.BATTLE_MODIFIER)
                   .Select(s => s.Effect.GetExtension(BattleModifierEffect.Ext))
                   .Where(modifierEffect =>
                          {
                              BattleModifier.Types.BattleModifierType type = DataHelper.GetBattleModifier(modifierEffect.Modifier).Type;
                              return type == BattleModifier.Types.BattleModifierType.UNIT_STAT_MODIFIER;
                          })
                   .Select(modifierEffect => DataHelper.GetBattleModifier(modifierEffect.Modifier))
                   .Where(modifier => CheckModifierConditionsValidForUnit(modifier.Conditions, unit))
                   .Select(modifier => modifier.GetExtension(UnitStatBattleModifier.Ext).Modifier)
                   .ToList();
        }

        /// <summary>
        /// Same pipeline as GetStatModifiersForUnit, but it keeps only unit damage modifiers and
        /// returns their damage modifier values.
        /// </summary>
        public IList<VariableDamage> GetDamageModifiersForUnit(IUnitStatsModifierRecepient unit)
        {
            return GetActiveSkills()
                   .Where(s => s.Effect.Type == ConstellationEffect.Types.Type.BATTLE_MODIFIER)
                   .Select(s => s.Effect.GetExtension(BattleModifierEffect.Ext))
                   .Where(modifierEffect =>
                   {
                       BattleModifier.Types.BattleModifierType type = DataHelper.GetBattleModifier(modifierEffect.Modifier).Type;
                       return type == BattleModifier.Types.BattleModifierType.UNIT_DAMAGE_MODIFIER;
                   })
                   .Select(modifierEffect => DataHelper.GetBattleModifier(modifierEffect.Modifier))
                   .Where(modifier => CheckModifierConditionsValidForUnit(modifier.Conditions, unit))
                   .Select(modifier => modifier.GetExtension(UnitDamageBattleModifier.Ext).DamageModifier)
                   .ToList();
        }

        /// <summary>
        /// A modifier with no conditions applies to every unit. Otherwise the weapon role is the
        /// only condition tested.
        /// </summary>
        private bool CheckModifierConditionsValidForUnit(BattleModifier.Types.Conditions conditions, IUnitStatsModifierRecepient unit)
        {
            if (conditions == null)
            {
                return true;
            }

            return CheckWeaponCondition(conditions, unit);
        }

        private bool CheckWeaponCondition(BattleModifier.Types.Conditions conditions, IUnitStatsModifierRecepient unit)
        {
            if (!conditions.HasWeaponRole)
            {
                return true;
            }

            return unit.GetWeaponRole() == conditions.WeaponRole;
        }

        /// <summary>
        /// Slotted relics count whatever their level, while relics that are not in a slot are left
        /// out. Constellation items count only from level 1 up. The result is lazy and is evaluated
        /// each time a caller enumerates it.
        /// </summary>
        private IEnumerable<ConstellationItemLevelInfo> GetActiveSkills()
        {
            IEnumerable<ConstellationItemLevelInfo> relicsInSlots = _slots.GetAllRelicsInSlots()
                                                                          .Select(r => r.GetBaseItem().GetCurrentLevelInfo());
            IEnumerable<ConstellationItemLevelInfo> constellationSkills = _constellations.GetConstellations()
                                                                                         .SelectMany(c => c.GetItems())
                                                                                         .Where(item => !item.IsRelic() &&
                                                                                                        item.GetCurrentLevel() > 0)
                                                                                         .Select(item => item.GetCurrentLevelInfo());
            return relicsInSlots.Concat(constellationSkills);
        }

        public IList<BattleResourceBonusEffect> GetHeroBattleResourceBonus()
        {
            return GetActiveSkills()
                   .Where(s => s.Effect.Type == ConstellationEffect.Types.Type.BATTLE_RESOURCE_BONUS)
                   .Select(s => s.Effect.GetExtension(BattleResourceBonusEffect.Ext))
                   .ToList();
        }
    }
}
