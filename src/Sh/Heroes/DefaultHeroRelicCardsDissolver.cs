/*
 * Works out how many incoming relic cards go beyond what the hero still needs to max that relic,
 * and turns that surplus into location resources. GetCountToDissolve sums the card costs of every
 * relic level above the hero's current level for that relic, then subtracts the cards already in
 * storage. Whatever remains of the incoming count after that need is the amount to dissolve.
 * Dissolve asks RewardsManager for the resources those cards are worth and adds them to the
 * location's resources.
 */
using System.Linq;
using Sh;
using Sh.Heroes;
using Sh.Heroes.SkillTree;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Heroes
{
    public class DefaultHeroRelicCardsDissolver : IHeroRelicCardsDissolver
    {
        private readonly BaseLocation _location;
        private readonly ILocationHeroManager _manager;

        public DefaultHeroRelicCardsDissolver(ILocationHeroManager manager, BaseLocation location)
        {
            _manager = manager;
            _location = location;
        }

        public int GetCountToDissolve(int relicId, int countToGive)
        {
            if (countToGive <= 0)
            {
                return 0;
            }

            ConstellationItem storedItem = DataHelper.Heroes.GetItemById(relicId);
            if (storedItem == null)
            {
                Utils.Log.Logger.Error("DefaultHeroRelicCardsDissolver.GetCountToDissolve no item with given id");
                return 0;
            }

            var relic = storedItem.GetExtension(Relic.Ext);
            if (relic == null)
            {
                Utils.Log.Logger.Error("DefaultHeroRelicCardsDissolver.GetCountToDissolve relic has no extensions");
                return 0;
            }

            var hero = _manager.GetHero();
            // With no hero, or the relic not in the hero's constellations, the current level
            // counts as 0.
            IHeroConstellationItem linkedItem = hero == null ? null : hero.GetConstellations().GetItemById(relicId);
            int currentLevel = linkedItem == null ? 0 : linkedItem.GetCurrentLevel();

            // Example: level costs 1:2, 2:3, 3:5 at current level 1 give required 3+5=8. With 6
            // stored, 2 more are needed, so giving 5 dissolves 3.
            int requiredCount = relic.RequiredCardsList.Sum(level => level.Level <= currentLevel ? 0 : level.CardsCount);
            int storedCount = _manager.GetStorage().GetRelicCardCount(relicId);

            int countBeforeDissolve = Mathf.Max(0, requiredCount - storedCount);
            return Mathf.Max(0, countToGive - countBeforeDissolve);
        }

        public void Dissolve(int relicId, int count)
        {
            var resources = RewardsManager.GetResourcesForDissolve(relicId, count);
            _location.OurResources.DeltaResources(resources);
        }
    }
}
