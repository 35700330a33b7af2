/*
 * Immutable outcome of an upgrade attempt. It is built only through CreateSuccess, which carries
 * an empty reason, or through CreateFail with a localized message.
 */
namespace Sh.Heroes.SkillTree
{
    public struct HeroConstellationItemUpgradeResult
    {
        public readonly bool Success;
        public readonly string LocalizedFailReason;

        /// <summary>
        /// Private, so instances come only from the two factories.
        /// </summary>
        private HeroConstellationItemUpgradeResult(bool success, string localizedReason)
        {
            Success = success;
            LocalizedFailReason = localizedReason;
        }
        
        public static HeroConstellationItemUpgradeResult CreateSuccess()
        {
            return new HeroConstellationItemUpgradeResult(true, string.Empty);
        }

        public static HeroConstellationItemUpgradeResult CreateFail(string localizedReason)
        {
            return new HeroConstellationItemUpgradeResult(false, localizedReason);
        }
    }
}
