/*
 * Holds the fixed colours the interface uses, parsed once from hex strings when the class is first
 * used. It also holds a lookup of the flying text colour for each resource type.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.UI;
using UnityEngine;

namespace Sh
{
    /// <summary>
    /// Shared interface colours: messages, selections of rooms and values, slot backgrounds and
    /// the colour of each resource's flying text.
    /// </summary>
    public static class ColorUtils
    {
        public static readonly Color Warning = UIUtils.HexToColor("#ff4a3a");
        public static readonly Color Selection = UIUtils.HexToColor("#78f100");
        public static readonly Color SelectionWarning = UIUtils.HexToColor("#ff4a3a");
        public static readonly Color SelectionWithSignStat = UIUtils.HexToColor("#fffc35");
        public static readonly Color DefaultSlotColor = UIUtils.HexToColor("#b0a090");
        public static readonly Color DefaultInventorySlotColor = UIUtils.HexToColor("#6e5f50");
        public static readonly Color DesaturatedTextColor = UIUtils.HexToColor("#9a9a9a");
        public static readonly Color TrophyItemGlowInactive = UIUtils.HexToColor("#5a5a5a");
        public static readonly Color TrophyItemGradientInactive = UIUtils.HexToColor("#3c3c3c");

        /// <summary>
        /// Built once by CreateResourceColors. The dictionary is public and mutable, so a change
        /// made by any caller is seen by all.
        /// </summary>
        public static readonly Dictionary<ResourceType, Color> ResourceColors = CreateResourceColors();

        private static Dictionary<ResourceType, Color> CreateResourceColors()
        {
            Dictionary<ResourceType, Color> colors = new Dictionary<ResourceType, Color>();
            foreach (ResourceType type in System.Enum.GetValues(typeof(ResourceType)))
            {
                // Every enum value gets white first, so indexing by any resource type finds a key,
                // even for types without a colour of their own.
                colors[type] = Color.white;
            }
            // The assignments below replace the white default for these six types only.
            colors[ResourceType.MANA] = UIUtils.HexToColor("#74c5f8");
            colors[ResourceType.FOOD] = UIUtils.HexToColor("#78f100");
            colors[ResourceType.GOLD] = UIUtils.HexToColor("#fffc35");
            colors[ResourceType.DIAMOND] = UIUtils.HexToColor("#5fe8ff");
            colors[ResourceType.WOOD] = UIUtils.HexToColor("#d29a5a");
            colors[ResourceType.IRON] = UIUtils.HexToColor("#c8c8d2");
            return colors;
        }
    }
}
