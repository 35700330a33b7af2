/*
 * Abstract icon service covering initialisation, synchronous and asynchronous lookup, aborting
 * loads, and icon file naming.
 */
using UnityEngine;

namespace Sh.Icons {
  public abstract class ResourcesIcons {
    public static readonly string IconsFileEnding = "_" + DeviceUtils.Platform() + ".unity3d";
    /// <summary>
    /// RootIconsFolder is a const, so it already has its value when this static field is
    /// initialised.
    /// </summary>
    public static readonly string IconsManifestFileName = RootIconsFolder + "iconsManifest_" + DeviceUtils.Platform() + ".json";
    protected const string RootIconsFolder = "assets/icons/";
    public const string PreloadIconsFolder = RootIconsFolder + "Preload";

    public abstract void Init();
    public abstract bool IsInited();

    public abstract Sprite Get(string name);

    public abstract IconRequest GetAsync(string iconName);

    public abstract void AbortAllLoadings();
  }
}
