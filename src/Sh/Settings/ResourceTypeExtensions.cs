using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Sh.Settings
{
    /// <summary>
    /// Extension methods for <see cref="ResourceType" />
    /// </summary>
    public static class ResourceTypeExtensions
    {
        /// <summary>
        /// Ordered from legendary down to common; callers of GetGemDustsCollection see this order.
        /// </summary>
        private static readonly ReadOnlyCollection<ResourceType> GemDustsCollection = new ReadOnlyCollection<ResourceType>(new List<ResourceType>
        {
            ResourceType.GEM_DUST_LEGENDARY,
            ResourceType.GEM_DUST_EPIC,
            ResourceType.GEM_DUST_RARE,
            ResourceType.GEM_DUST_UNCOMMON,
            ResourceType.GEM_DUST_COMMON
        });

        private static readonly ReadOnlyCollection<ResourceType> GemScrollsCollection = new ReadOnlyCollection<ResourceType>(new List<ResourceType>
        {
            ResourceType.GEM_SCROLL_LEGENDARY,
            ResourceType.GEM_SCROLL_EPIC,
            ResourceType.GEM_SCROLL_RARE,
            ResourceType.GEM_SCROLL_UNCOMMON,
            ResourceType.GEM_SCROLL_COMMON
        });

        /// <summary>
        /// Unlike the dust and scroll lists this set has no public getter, so its order is never
        /// exposed.
        /// </summary>
        private static readonly HashSet<ResourceType> HeroConstellationsCollection = new HashSet<ResourceType>
        {
            ResourceType.HERO_TOKEN_ARCHER,
            ResourceType.HERO_TOKEN_MAGE,
            ResourceType.HERO_TOKEN_WARRIOR
        };

        /// <summary>
        /// Checks whether the resource is a "special" case resource like a gem dust or gem scroll
        /// </summary>
        /// <param name="resourceType">The resource type enum value</param>
        /// <returns>true if resource is a gem dust or a gem scroll.</returns>
        public static bool IsResourceIconInResourceManager(this ResourceType resourceType)
        {
            // Any value outside both lists, including an undefined enum value, returns false.
            return IsGemDust(resourceType) || IsGemScroll(resourceType);
        }

        /// <summary>
        /// Checks whether resource quantity should be show in resource icon of <see cref="ResourceManager"/>
        /// </summary>
        /// <param name="resourceType">The resource type enum value</param>
        /// <returns>true if resource is a tourney ticket or a hero token</returns>
        public static bool IsResourceQuantityIconInResourceManager(this ResourceType resourceType)
        {
            // Tourney tickets and hero tokens show a count on their icon; gem dusts and scrolls
            // are not included here.
            return resourceType == ResourceType.TOURNEY_TICKET || IsHeroConstellationToken(resourceType);
        }

        /// <summary>
        /// Checks whether the resource type is a gem dust e.g. "GEM_DUST_LEGENDARY"
        /// </summary>
        /// <param name="resourceType">The resource type enum value</param>
        /// <returns>true if the resource is a gem dust, else false</returns>
        public static bool IsGemDust(this ResourceType resourceType)
        {
            // Linear scan over five entries; order of the list does not affect the result.
            return GemDustsCollection.Contains(resourceType);
        }

        /// <summary>
        /// Checks whether the resource type is a gem scroll e.g. "GEM_SCROLL_LEGENDARY"
        /// </summary>
        /// <param name="resourceType">The resource type enum value</param>
        /// <returns>true if the resource is a gem scroll, else false</returns>
        public static bool IsGemScroll(this ResourceType resourceType)
        {
            return GemScrollsCollection.Contains(resourceType);
        }

        /// <summary>
        /// Checks whether the resource is a hero token e.g. "HERO_TOKEN_ARCHER"
        /// </summary>
        /// <param name="resourceType">The resource type enum value</param>
        /// <returns>true if the resource is a hero token, else false</returns>
        private static bool IsHeroConstellationToken(this ResourceType resourceType)
        {
            return HeroConstellationsCollection.Contains(resourceType);
        }

        /// <summary>
        /// Checks whether the resource has Increased quantity resource sprite e.g. 25 sprite
        /// </summary>
        /// <param name="resourceType">The resource type enum value</param>
        /// <returns>true if the resource is a tourney ticket, hero token, gem dust or gem scroll</returns>
        public static bool HasIncreasedQuantityResourceSprite(this ResourceType resourceType)
        {
            // True for every type that either icon check above accepts, so both checks imply this
            // one.
            return resourceType == ResourceType.TOURNEY_TICKET || IsHeroConstellationToken(resourceType) || IsGemDust(resourceType) || IsGemScroll(resourceType);
        }

        // Gets gem dusts collection
        public static IList<ResourceType> GetGemDustsCollection()
        {
            // Returned as a read-only wrapper; Add or Remove through the IList throws
            // NotSupportedException.
            return GemDustsCollection;
        }

        // Gets gem scrolls collection
        public static IList<ResourceType> GetGemScrollsCollection()
        {
            return GemScrollsCollection;
        }
        /// <summary>
        /// Returns a scale for an icon/image depending on the resourceType for the portal window,
        /// so they doesn't look too small in comparison to other images
        /// </summary>
        public static float GetPortalResourcesScale(this ResourceType resourceType)
        {
            // Checked first, so a type matching both rules would take 1.2, the larger scale.
            if (IsGemDust(resourceType) || resourceType == ResourceType.TOURNEY_BADGE)
            {
                // Gem dusts and tourney badges are drawn 20% larger, e.g. a 100-pixel icon becomes
                // 120 pixels.
                return 1.2f;
            }

            if (resourceType == ResourceType.TOURNEY_TICKET)
            {
                // Tourney tickets get a smaller 10% boost, e.g. 100 pixels becomes 110.
                return 1.1f;
            }

            // Every other type, hero tokens and gem scrolls included, keeps its normal size.
            return 1.0f;
        }
    }
}
