/*
 * Groups a skeleton's skin names by category and caches the grouping per skeleton name in a static
 * dictionary created on first use. The category is the second underscore-separated part of a skin
 * name, so "body_armor_red" is filed under "armor". The "default" skin is skipped, and names
 * without an underscore are logged and left out.
 */
using System.Collections.Generic;
using Sh.Utils.Log;
using Spine;

namespace Sh.Animations
{
    public static class SkeletonSkinNamesCache
    {
        private static Dictionary<string, Dictionary<string, List<string>>> skeletonNamesCache;

        public static Dictionary<string, List<string>> GetSkinSets(string skeletonName, Skeleton skeleton)
        {
            if (skeletonNamesCache == null)
            {
                skeletonNamesCache = new Dictionary<string, Dictionary<string, List<string>>>();
            }
            if (!skeletonNamesCache.ContainsKey(skeletonName))
            {
                // Built only on the first request for a name; later calls return that result and
                // ignore the skeleton passed in.
                skeletonNamesCache[skeletonName] = CreateSkeletonSkinSets(skeleton);
            }
            return skeletonNamesCache[skeletonName];
        }

        private static Dictionary<string, List<string>> CreateSkeletonSkinSets(Skeleton skeleton)
        {
            var result = new Dictionary<string, List<string>>();
            foreach (var skin in skeleton.data.skins)
            {
                var skinName = skin.name;
                if (skinName.Equals("default"))
                {
                    continue;
                }
                var parts = skinName.Split('_');
                if (parts.Length >= 2)
                {
                    var key = parts[1];
                    List<string> list;
                    if (!result.ContainsKey(key))
                    {
                        list = new List<string>();
                        result[key] = list;
                    }
                    else
                    {
                        list = result[key];
                    }
                    // Skins keep their order within a group, and the whole skin name is stored,
                    // not just the key.
                    list.Add(skinName);
                }
                else
                {
                    Logger.Error("skin name doesn't contain essential part " + skinName);
                }
            }
            return result;
        }
    }
}
