/*
 * Routes icon lookups between preloaded and dynamically loaded bundles using the icons manifest.
 * Init must run first: it fills the manifest from a local JSON file, then initialises both
 * sources. IsInited is true only once both sources report ready. Synchronous Get checks only
 * preloaded bundles.
 */
using System;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Icons {
  public class ResourcesIconsImpl : ResourcesIcons {
    private readonly IconsManifest _manifest = new IconsManifest();
    private readonly DynamicIcons _dynamic = new DynamicIcons();
    private readonly PreloadedIcons _preloaded = new PreloadedIcons();

    public ResourcesIconsImpl() {
    }

    public override void AbortAllLoadings() {
      Logger.Warning("ResourceIcons.AbortAllLoadings");
      _preloaded.AbortAllLoadings();
      _dynamic.AbortAllLoadings();
    }

    public override IconRequest GetAsync(string iconName) {
      // An icon missing from the manifest is still looked up in the preloaded bundles before
      // falling back to the shared failed request.
      if (!_manifest.Contains(iconName)) {
        Logger.Warning("ResourcesIconsImpl.GetAsync no icon " + iconName + " in manifest");

        var preloadedBundleSprite = _preloaded.SilentGet(iconName);
        return preloadedBundleSprite != null ? (IconRequest) new PreloadedIconRequest(preloadedBundleSprite) : FailedIconRequest.Instance;
      }

      var bundleName = RootIconsFolder + _manifest.GetBundleName(iconName);
      // The manifest's bundle name gets the root folder prefixed; e.g. bundle "Preload_ui" becomes
      // "assets/icons/Preload_ui". That name matches the preload prefix, so the icon is served
      // only from preloaded bundles, while other names go to dynamic loading.
      if (bundleName.StartsWith(PreloadIconsFolder)) {
        var preloadedSprite = _preloaded.SilentGet(iconName);
        if (preloadedSprite != null) {
          return new PreloadedIconRequest(preloadedSprite);
        }

        Logger.Warning("ResourcesIconsImpl.GetAsync no icon " + iconName + " in preloaded bundles");
        Logger.Error("ResourcesIconsImpl.GetAsync no icon in preloaded bundles");
        return FailedIconRequest.Instance;
      }

      return _dynamic.GetAsync(iconName, bundleName);
    }

    public override void Init() {
      _manifest.SetData(Main.Instance.ResourcesManager.GetLocal<string>(IconsManifestFileName));
      _dynamic.Init();
      _preloaded.Init();
    }

    public override bool IsInited() {
      return _preloaded.IsInited() && _dynamic.IsInited();
    }

    public override Sprite Get(string iconName) {
      var sprite = _preloaded.SilentGet(iconName);
      if (sprite == null) {
        Logger.Warning(string.Format("Icon {0} not loaded!", iconName));
      }

      return sprite;
    }
  }
}
