/*
 * Builds and caches Spine skeleton data for unit animations and decides which skin variants to
 * show. GetSkeleton either loads a prebuilt asset from Resources or, in bundle mode, calls
 * LoadSkeletonsFromAssetsBundle. That method reads a descriptor from the skeleton bundle, builds
 * or reuses one material per atlas texture and the parsed atlas data, then assembles a
 * SkeletonDataAsset and stores it in skeletonsCache. The three static dictionaries are shared by
 * every call and are emptied by ClearCacheLight, which keeps the adult hero skeletons and their
 * materials, or by ClearCacheTotal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Sh.ResourceLoading.AssetBundles;
using Sh.Settings;
using Sh.Utils.Log;
using Spine.Unity;
using Spine;
using UnityEngine;
using Resources = UnityEngine.Resources;

namespace Sh.Animations
{
    public static class AnimationUtils
    {
        /// <summary>
        /// Item categories hidden by the "wall" and "wwear" markers in GetSkinsToShow. They are
        /// compared with the first underscore-separated part of a skin entry.
        /// </summary>
        private static readonly IList<string> RESTRICTED_WEAR_ITEMS = new List<string>() { "hat", "shirt", "vest", "robe", "trousers", "skirt", "shoes", "suit" };
        private static readonly IList<string> RESTRICTED_HEAD_ITEMS = new List<string>() { "hair", "beard", "face" };
        private static readonly IList<string> RESTRICTED_BODY_ITEMS = new List<string>() { "body" };

        /// <summary>
        /// Keyed by skeleton name plus "_" plus the graphics quality string, e.g. "wolf_high".
        /// </summary>
        private static readonly Dictionary<string, SkeletonDataAsset> skeletonsCache = new Dictionary<string, SkeletonDataAsset>();
        /// <summary>
        /// Keyed by atlas texture file name. The same name is set as the material's name, so
        /// ClearCacheLight can map materials back to their keys.
        /// </summary>
        private static readonly Dictionary<string, Material> materialsCache = new Dictionary<string, Material>();
        /// <summary>
        /// Keyed by the full bundle path of the atlas text. It holds parsed atlas data whose pages
        /// were accepted without loading textures.
        /// </summary>
        private static readonly Dictionary<string, AtlasData> atlasCache = new Dictionary<string, AtlasData>();

        private static readonly float DEFAULT_SKELETON_SCALE = .01f;

        public const float DefaultHumanScale = .6f;
        private const string SKELETON_REMOTE_FILE_SUFFIX = "";
        private const string SKELETON_LOCAL_FILE_SUFFIX = "";

        private const string HIDE_ALL_ITEMS_BESIDE_WEAPON = "wall";
        private const string HIDE_ALL_WEAR_ITEMS = "wwear";
        private const string HIDE_ALL_HEAD_ITEMS = "whead";

        private const string SkeletonNameMan = "man";
        private const string SkeletonNameWoman = "woman";

        /// <summary>
        /// Returns "boy" or "girl" for children and "man" or "woman" for adults, plus the suffix
        /// chosen by LoadSpineResourcesFromLocal. A Sex other than MALE or FEMALE yields only the
        /// suffix.
        /// </summary>
        public static string GetSkeletonModelName(Sex sex, bool child)
        {
            string res = string.Empty;

            if (sex == Sex.MALE)
            {
                res = child ? "boy" : SkeletonNameMan;
            }
            else if (sex == Sex.FEMALE)
            {
                res = child ? "girl" : SkeletonNameWoman;
            }

            return res + (GameSettings.LoadSpineResourcesFromLocal ? SKELETON_LOCAL_FILE_SUFFIX : SKELETON_REMOTE_FILE_SUFFIX);
        }

        /// <summary>
        /// Compares against the bare names, without the suffix GetSkeletonModelName appends.
        /// </summary>
        public static bool IsAdultHumanSkeleton(string skeletonName)
        {
            return skeletonName == SkeletonNameMan || skeletonName == SkeletonNameWoman;
        }

        public static string GetBattleCreatureSkeletonName(string modelName, Sex sex)
        {
            // A null or empty model name falls back to the adult human skeleton for the given sex.
            if (string.IsNullOrEmpty(modelName))
            {
                return GetSkeletonModelName(sex, false);
            }
            return modelName + (GameSettings.LoadSpineResourcesFromLocal ? SKELETON_LOCAL_FILE_SUFFIX : SKELETON_REMOTE_FILE_SUFFIX);
        }

        /// <summary>
        /// Each entry of a named set has the form "part_variant[_marker...]". Entries are grouped
        /// under their part, and a variant of a restricted part is kept only if it was marked
        /// visible. Example: sets give "hat_red_whead" and "hair_long". "whead" restricts hair,
        /// beard and face, hat is not restricted, so the result is just "hat_red". Entries with
        /// fewer than two parts are ignored, and unknown set names are logged and skipped.
        /// </summary>
        public static IList<string> GetSkinsToShow(IEnumerable<string> skins, 
            Dictionary<string, List<string>> skinSets)
        {
            Dictionary<string, IList<string>> attachedSkins = new Dictionary<string, IList<string>>();
            IList<string> forVisibility = new List<string>();
            List<string> restricted = new List<string>();

            foreach (var item in skins)
            {
                if (skinSets.ContainsKey(item))
                {
                    var set = skinSets[item];
                    foreach (var subItem in set)
                    {
                        var itemPair = subItem.Split('_');
                        if (itemPair.Length >= 2)
                        {
                            var forAttach = itemPair[0];
                            if (!attachedSkins.ContainsKey(forAttach))
                            {
                                attachedSkins.Add(forAttach, new List<string>());
                            }
                            attachedSkins[forAttach].Add(subItem);

                            // Markers start at the third part. The visibility check runs after
                            // each marker, so an entry like "shirt_blue_wwear", which restricts
                            // its own part, still marks itself visible.
                            for (int i = 2; i < itemPair.Length; i++)
                            {
                                var restrictSkin = itemPair[i];
                                switch (restrictSkin)
                                {
                                    case HIDE_ALL_ITEMS_BESIDE_WEAPON:
                                        restricted.AddRange(RESTRICTED_WEAR_ITEMS);
                                        restricted.AddRange(RESTRICTED_HEAD_ITEMS);
                                        restricted.AddRange(RESTRICTED_BODY_ITEMS);
                                        break;

                                    case HIDE_ALL_WEAR_ITEMS:
                                        restricted.AddRange(RESTRICTED_WEAR_ITEMS);
                                        break;

                                    case HIDE_ALL_HEAD_ITEMS:
                                        restricted.AddRange(RESTRICTED_HEAD_ITEMS);
                                        break;

                                    default:
                                        // Any other marker restricts a single part named by the
                                        // marker without its first character.
                                        restricted.Add(restrictSkin.Substring(1));
                                        break;
                                }

                                // Only entries with at least one marker can get here. Restrictions
                                // added by earlier entries also count.
                                if (restricted.Contains(forAttach))
                                {
                                    forVisibility.Add(subItem);
                                }
                            }
                        }
                    }
                }
                else
                {
                    Utils.Log.Logger.Warning("can't find skin set with name '" + item + "'");
                }
            }

            var result = new List<string>();
            // Filtering runs only after all sets are read, so a restriction from a later set can
            // hide entries from earlier ones.
            foreach(var skinWithVariants in attachedSkins)
            {
                IList<string> variants = new List<string>();
                foreach (var variant in skinWithVariants.Value)
                {
                    if (restricted.Contains(skinWithVariants.Key) && 
                        !forVisibility.Contains(variant))
                    {
                        continue;
                    }
                    variants.Add(variant);
                }

                result.AddRange(variants);
            }

            return result;
        }

        public static SkeletonDataAsset GetSkeleton(string skeletonName)
        {
            if (GameSettings.LoadSpineResourcesFromLocal)
            {
                // Local mode loads from "Units/<quality>/<name>" on each call and bypasses
                // skeletonsCache.
                return Resources.Load<SkeletonDataAsset>("Units/" + DeviceUtils.GetGraphicsQualityAsString() + "/" + skeletonName);
            }
            else 
            {
                string cachedKey = skeletonName + "_" + DeviceUtils.GetGraphicsQualityAsString();
                if (skeletonsCache.ContainsKey(cachedKey))
                {
                    return skeletonsCache[cachedKey];
                }
                else
                {
                    // The loader caches under the name taken from the bundle's ".skel.bytes"
                    // asset, not under skeletonName. The key is checked again because a failed or
                    // mismatched load leaves it absent, and then null is returned after logging.
                    LoadSkeletonsFromAssetsBundle(skeletonName);
                    if (skeletonsCache.ContainsKey(cachedKey))
                    {
                        return skeletonsCache[cachedKey];
                    }
                    else
                    {
                        Utils.Log.Logger.Error("can't find skeleton by key " + cachedKey + "!");
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Adds to skeletonsCache only when every step succeeds. Every early return leaves the
        /// skeleton uncached, but materials and atlas data created before that point stay in their
        /// caches.
        /// </summary>
        private static void LoadSkeletonsFromAssetsBundle(string skelName)
        {
            // constructing atlas
            string atlasTempFile = null;
            string[] atlasTextureFiles = null;

            string atlasSkelNameOfBater = "assets/units/" + skelName + ".skel_" + DeviceUtils.Platform() + ".unity3d";

            var atlasStructureBundle = Main.Instance.ResourcesManager.AssetBundles.GetLocal(atlasSkelNameOfBater);

            // A missing or not-ready skeleton bundle is reported through ErrorHandler and nothing
            // is cached.
            if (atlasStructureBundle == null || !atlasStructureBundle.IsReady())
            {
                ErrorHandler.CriticalErrorIfLoading(ErrorType.FailedToLoadUnitSkeleton, "Failed to create skeleton bundle: " + atlasSkelNameOfBater);
                return;
            }

            try
            {
                string[] allAssetsNames = atlasStructureBundle.GetAllAssetNames();
                // First throws when no asset matches. The outer finally still unloads the bundle.
                string atlasOfBaterFile = allAssetsNames.First(item => item.EndsWith(".skel.bytes"));
                string descriptorsFile = allAssetsNames.First(item => item.EndsWith(".descr.bytes"));

                TextAsset bin = atlasStructureBundle.LoadAsset<TextAsset>(descriptorsFile);

                // The descriptor layout is, for high, mid and low in that order: a string naming
                // the atlas text file, an int32 count, then that many texture file names. Sections
                // for other qualities are read only to advance the stream, and the loop stops
                // after the current quality.
                using (MemoryStream stream = new MemoryStream(bin.bytes))
                {
                    BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.UTF8);
                    string[] graphicsArray = new[] { "high", "mid", "low" };
                    foreach (var quality in graphicsArray)
                    {
                        if (quality != DeviceUtils.GetGraphicsQualityAsString())
                        {
                            reader.ReadString();
                            int textureCount = reader.ReadInt32();
                            for (int i = 0; i < textureCount; i++)
                            {
                                reader.ReadString();
                            }
                        }
                        else
                        {
                            atlasTempFile = reader.ReadString();
                            int textureCount = reader.ReadInt32();
                            atlasTextureFiles = new string[textureCount];
                            for (int i = 0; i < textureCount; i++)
                            {
                                atlasTextureFiles[i] = reader.ReadString();
                            }

                            break;
                        }
                    }
                }

                Material[] materialsToAttach = new Material[atlasTextureFiles.Length];

                for (int i = 0; i < atlasTextureFiles.Length; i++)
                {
                    Material materialCache;

                    // Materials are shared by all skeletons that use the same texture file.
                    if (materialsCache.ContainsKey(atlasTextureFiles[i]))
                    {
                        materialCache = materialsCache[atlasTextureFiles[i]];
                    }
                    else
                    {
                        string atlasNameOfBater = "assets/units/" + atlasTextureFiles[i] + "_" + DeviceUtils.Platform() + ".unity3d";

                        var atlasBundle = Main.Instance.ResourcesManager.AssetBundles.GetLocal(atlasNameOfBater);
                        if (atlasBundle == null)
                        {
                            ErrorHandler.CriticalError(ErrorType.FailedToLoadUnitAtlasTexture, "Failed to create skeleton atlas texture: " + atlasNameOfBater);
                            return;
                        }

                        try
                        {
                            // The texture is the first asset of the texture bundle. The material
                            // name is set to the texture file name, which ClearCacheLight relies
                            // on.
                            materialCache = new Material(Shader.Find("Spine/SkeletonAlphaColor"));
                            materialCache.SetTexture("_MainTex", atlasBundle.LoadAsset<Texture2D>(atlasBundle.GetAllAssetNames()[0]));
                            materialCache.name = atlasTextureFiles[i];
                            materialsCache[atlasTextureFiles[i]] = materialCache;
                        }
                        finally
                        {
                            // The bundle is unloaded in finally, even if creating the material
                            // throws.
                            atlasBundle.Unload(false);
                        }
                    }
                    
                    materialsToAttach[i] = materialCache;
                }

                AtlasData skelAtlasData;

                string skeletonAtlasNameOfBater = "assets/units/" + atlasTempFile + "_" 
                    + DeviceUtils.Platform() + ".unity3d";

                if (atlasCache.ContainsKey(skeletonAtlasNameOfBater))
                {
                    skelAtlasData = atlasCache[skeletonAtlasNameOfBater];
                }
                else
                {
                    var atlasBundle = Main.Instance.ResourcesManager.AssetBundles.GetLocal(skeletonAtlasNameOfBater);

                    if (atlasBundle == null)
                    {
                        ErrorHandler.CriticalError(ErrorType.FailedToLoadUnitAtlas, "Failed to create skeleton atlas: " + skeletonAtlasNameOfBater);
                        return;
                    }
                    
                    try
                    {
                        TextAsset bba = atlasBundle.LoadAsset<TextAsset>(atlasBundle.GetAllAssetNames()[0]);

                        // Parses with a loader that accepts every page, so no texture is needed
                        // here. Textures come from the materials attached below.
                        skelAtlasData = AtlasAsset.ParseAtlasData(bba.text, new FakeAllTextureLoader());
                        Resources.UnloadAsset(bba);

                        atlasCache[skeletonAtlasNameOfBater] = skelAtlasData;
                    } 
                    finally
                    {
                        atlasBundle.Unload(false);
                    }
                }

                // A new AtlasAsset is created on every call, even when the atlas data came from
                // atlasCache.
                AtlasAsset skelAtlasAsset = ScriptableObject.CreateInstance<AtlasAsset>();
                skelAtlasAsset.materials = materialsToAttach;

                MaterialsTextureLoader textLoad = new MaterialsTextureLoader(skelAtlasAsset);

                var pages = new List<AtlasPage>();

                foreach (var page in skelAtlasData.GetPages())
                {
                    // Pages for which MaterialsTextureLoader.Load returns false are left out of
                    // the built Atlas.
                    if (textLoad.Load(page, Path.Combine(string.Empty, page.name)))
                    {
                        pages.Add(page);
                    }
                }

                Atlas skelAtlas = new Atlas(pages, skelAtlasData.GetRegions());

                skelAtlasAsset.SetAtlas(skelAtlas);

                SkeletonDataAsset skelAsset = ScriptableObject.CreateInstance<SkeletonDataAsset>();
                skelAsset.atlasAssets = new[] { skelAtlasAsset };
                skelAsset.fromAnimation = new string[] { };
                skelAsset.toAnimation = new string[] { };
                // The scale converts skeleton units to world units. A 0.2-second default mix
                // applies between animations, and the empty from/to arrays mean no per-pair
                // overrides.
                skelAsset.scale = DEFAULT_SKELETON_SCALE;
                skelAsset.defaultMix = 0.2f;

                TextAsset skelData = atlasStructureBundle.LoadAsset<TextAsset>(atlasOfBaterFile);
                skelAsset.SetSkeletonData(skelData.bytes);
                Resources.UnloadAsset(skelData);

                // caching Skeleton
                string[] path = atlasOfBaterFile.Split('/');
                // The key comes from the skeleton asset file name cut at its first dot. For
                // example, "assets/units/wolf.skel.bytes" at high quality gives "wolf_high".
                string name = path[path.Length - 1];
                name = name.Substring(0, name.IndexOf(".", StringComparison.Ordinal));
                string cachedKey = name + "_" + DeviceUtils.GetGraphicsQualityAsString();
                skeletonsCache[cachedKey] = skelAsset;
            }
            finally
            {
                // Unloads the skeleton bundle after success, after the early returns inside the
                // try, and after exceptions.
                if (atlasStructureBundle != null)
                {
                    atlasStructureBundle.Unload(false);
                }
            }
        }

        /// <summary>
        /// Keeps skeletons whose key starts with the adult human model names and drops the rest. A
        /// material used by a kept skeleton survives even if a removed skeleton also used it.
        /// atlasCache is left untouched.
        /// </summary>
        public static void ClearCacheLight()
        {
            var heroKeys = new HashSet<string>() { GetSkeletonModelName(Sex.FEMALE, false), GetSkeletonModelName(Sex.MALE, false) };

            var materialsToSave = new HashSet<string>();
            var materialsToRemove = new HashSet<string>();
            var skeletonsToRemove = new List<string>();

            foreach (var skeletonDataPair in skeletonsCache)
            {
                bool isHeroSkeleton = false;

                foreach (var heroKey in heroKeys)
                {
                    if (skeletonDataPair.Key.StartsWith(heroKey))
                    {
                        isHeroSkeleton = true;
                        break;
                    }
                }

                if (isHeroSkeleton)
                {
                    foreach (var atlasItem in skeletonDataPair.Value.atlasAssets)
                    {
                        foreach (var mat in atlasItem.materials)
                        {
                            materialsToSave.Add(mat.name);
                        }
                    }
                }
                else
                {
                    skeletonsToRemove.Add(skeletonDataPair.Key);

                    foreach (var atlasItem in skeletonDataPair.Value.atlasAssets)
                    {
                        foreach (var mat in atlasItem.materials)
                        {
                            materialsToRemove.Add(mat.name);
                        }
                    }

                    // Reset runs on each removed skeleton before the dictionary entries are
                    // removed after the loop. Removing them during the enumeration would throw.
                    skeletonDataPair.Value.Reset();
                }
            }

            foreach (var item in skeletonsToRemove)
            {
                skeletonsCache.Remove(item);
            }

            // Protects materials shared with kept hero skeletons from being destroyed.
            materialsToRemove.RemoveWhere(name => materialsToSave.Contains(name));

            foreach (var item in materialsToRemove)
            {
                UnityEngine.Object.Destroy(materialsCache[item]);
                materialsCache.Remove(item);
            }
        }

        /// <summary>
        /// Resets every cached skeleton, destroys every cached material and empties all three
        /// caches, including the parsed atlas data.
        /// </summary>
        public static void ClearCacheTotal()
        {
            foreach (var skelData in skeletonsCache)
            {
                skelData.Value.Reset();
            }

            skeletonsCache.Clear();

            foreach (var item in materialsCache)
            {
                UnityEngine.Object.Destroy(item.Value);
            }

            materialsCache.Clear();
            atlasCache.Clear();
        }

        /// <summary>
        /// A texture loader that reports success for every page and does nothing. It lets atlas
        /// text be parsed without any textures.
        /// </summary>
        private class FakeAllTextureLoader : TextureLoader
        {
            public FakeAllTextureLoader() { }

            public bool Load(AtlasPage page, string path)
            {
                return true;
            }

            public void Unload(object texture) { }
        }
    }
}
