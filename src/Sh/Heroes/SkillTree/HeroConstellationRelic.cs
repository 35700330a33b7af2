/*
 * Exposes the relic-specific settings of a constellation item: cards needed per level, slot type
 * and a usage description. The current level is read from the base item on each call, so results
 * follow that item's level changes. Per-level data is matched by level number.
 */
using System.Linq;
using Sh.Clans.ClanWars.Restrictions;
using Sh.Settings;
using Sh.UnityUI;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Heroes.SkillTree
{
    public class HeroConstellationRelic
    {
        private readonly IHeroConstellationItem _baseItem;
        private readonly ConstellationItem _constelationItem;
        private readonly Relic _data;

        public HeroConstellationRelic(IHeroConstellationItem baseItem, ConstellationItem data)
        {
            _baseItem = baseItem;
            _constelationItem = data;
            // The relic data is read from the item's extension once, at construction.
            _data = data.GetExtension(Relic.Ext);
        }

        /// <summary>
        /// Количество карт для улучшения до следующего уровня
        /// </summary>
        public int GetRequiredCardsForUpgrade()
        {
            // Asks for the level after the current one, so an unlearned item at level 0 asks for
            // level 1.
            return GetRequiredRelicCardsForLevel(
                _baseItem.GetCurrentLevel() + 1
            );
        }

        /// <summary>
        /// Количество карт для улучшения до максимального уровня
        /// </summary>
        public int GetRequiredCardsForMaxLevel()
        {
            // The target level is the Level of the last entry in RequiredCardsList order.
            return GetRequiredRelicCardsForLevel(_data.RequiredCardsList.Last().Level);
        }

        public int GetRequiredRelicCardsForLevel(int level)
        {
            Relic.Types.CardsByLevel cardsByLevel =
                _data.RequiredCardsList.FirstOrDefault(r => r.Level == level);

            if (cardsByLevel == null)
            {
                Logger.WarningFormat("HeroConstellationRelic.GetRequiredRelicCardsForLevel " +
                                     "no data for level {0} id = {1}", level, GetId());
                Logger.Error("HeroConstellationRelic.GetRequiredRelicCardsForLevel no data for level");
                // An unknown level falls back to the last entry's card count, so asking beyond max
                // returns the max-level count.
                cardsByLevel = _data.RequiredCardsList.Last();
            }

            return cardsByLevel.CardsCount;
        }

        public Hero.Types.SlotType GetSlotType()
        {
            return _data.SlotType;
        }

        public IHeroConstellationItem GetBaseItem()
        {
            return _baseItem;
        }

        private int GetId()
        {
            return _baseItem.GetId();
        }

        public string GetLocalizedUsageDescription()
        {
            var currentLevelInfo = _constelationItem.LevelInfoList.FirstOrDefault(item =>
                                        item.Level == Mathf.Max(1, _baseItem.GetCurrentLevel()));

            // A usage description is built only for OBJECT_ABILITY effects. Anything else, or a
            // missing level entry, logs the error and returns empty.
            if (currentLevelInfo != null && 
                currentLevelInfo.Effect.Type == ConstellationEffect.Types.Type.OBJECT_ABILITY)
            {
                ObjectAbilityEffect abilityInfo = currentLevelInfo.Effect.GetExtension(ObjectAbilityEffect.Ext);
                AbilityRef abilityRef = abilityInfo.AbilityRandom;
                Ability abillity = DataHelper.AbilityData.GetAbilityById(abilityRef.Id);
                // The referenced ability's StartDelay is formatted as a float, tinted, and
                // inserted into the usage template.
                string cooldownString = AbilityDescriptionFormatter.FormatFloat(abillity.StartDelay);
                return Localization.Get(_data.UsageDescription,
                        BattleModifiersLocalization.Colorize(cooldownString, HeroConstellationItem.ValueInDescriptionColor));
            }
            else
            {
                Logger.Error("HeroConstellationRelic.GetLocalizedUsageDescription item is not abilty or wrong level");
            }

            return string.Empty;
        }
    }
}
