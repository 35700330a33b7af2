using UnityEngine;

namespace Sh.ResourceLoading.Icons
{
    public abstract class ResourcesIcons
    {
        public const string RootIconsFolder = "assets/icons/";
        public const string PreloadIconsFolder = RootIconsFolder + "Preload";
        /// <summary>
        /// Bundle and manifest names carry the platform name, so each platform reads only its own
        /// files.
        /// </summary>
        public static readonly string IconsFileEnding = "_" + DeviceUtils.Platform() + ".unity3d";
        public static readonly string IconsManifestFileName = RootIconsFolder + "iconsManifest_" + DeviceUtils.Platform() + ".json";

        public abstract void Init();
        public abstract bool IsInited();

        /// <summary>
        /// Loaded icons must be loaded anyway. So it will be displayed
        /// </summary>
        /// <param name="name">icon file name without extension</param>
        /// <returns>From cache</returns>
        public abstract Sprite Get(string name);

        public abstract IconRequest GetAsync(string iconName);
        public abstract IconRequest GetAsyncWithImmediateLoadingFromBytes(string iconName);

        public abstract void AbortAllLoadings();
        public abstract void UnloadUnused();
        public abstract bool ContainsIcon(string name);
    }
}
