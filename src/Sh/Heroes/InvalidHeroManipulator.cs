/*
 * Manipulator that refuses every change, handed out by LocationHeroManager for locations other
 * than OurNormal and shared as one lazily created instance. Each mutating call, and
 * CanUpgradeItem, logs an error naming the method and changes nothing. CanUpgradeItem also fails
 * with an empty message, while the two counting methods return 0 without logging.
 */
using Sh.Heroes.SkillTree;
using Sh.Utils.Log;

namespace Sh.Heroes
{
    public class InvalidHeroManipulator : IHeroManipulator
    {
        private static IHeroManipulator _instance;

        private InvalidHeroManipulator()
        {
        }
        
        /// <summary>
        /// Created on first access and reused afterwards; the private constructor keeps this the
        /// only instance.
        /// </summary>
        public static IHeroManipulator Instance => _instance ?? (_instance = new InvalidHeroManipulator());
        
        public void SetHeroName(string newName)
        {
            RegisterCall("SetHeroName");
        }

        public HeroConstellationItemUpgradeResult CanUpgradeItem(int itemId)
        {
            RegisterCall("CanUpgradeItem");
            return HeroConstellationItemUpgradeResult.CreateFail(string.Empty);
        }

        public void UpgradeItem(int itemId)
        {
            RegisterCall("UpgradeItem");
        }
        
        public void RemoveItemFromSlot(int itemId)
        {
            RegisterCall("RemoveItemFromSlot");
        }

        public void PlaceItemToSlot(int itemId, HeroSlot slot)
        {
            RegisterCall("PlaceItemToSlot");
        }

        public int CalculateAvailableForUpgradeItemsCount()
        {
            return 0;
        }

        public int CalculateAvailableForUpgradeItemsCountInConstellation(IHeroConstellation constellation)
        {
            return 0;
        }

        private void RegisterCall(string methodName)
        {
            Logger.ErrorFormat("InvalidHeroManipulator.{0} should not be called", methodName);
        }
    }
}
