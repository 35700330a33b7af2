/*
 * Loads one asset bundle of icon sprites through the resources manager in a coroutine and serves
 * sprites from it by name. The file's server version is captured at construction so that
 * IsOldVersion can later tell whether a newer one has been published. The coroutine polls the
 * request each frame, keeps the bundle only on success and reports the outcome once through the
 * callback. ClearAndUnload cancels whichever stage is in progress.
 */
using System.Collections;
using Sh.ResourceLoading.Requests;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Icons {
  public class BundleWithIcons {
    public readonly string FileName;
    /// <summary>
    /// Snapshot taken in the constructor and compared against the live value in IsOldVersion.
    /// </summary>
    private readonly long _lastServerVersion;

    private AssetBundle _assetBundle;
    private IResourcesRequest<AssetBundle> _getBundleRequest;
    private IEnumerator _loadCoroutine;

    private System.Action<bool> _onLoadComplete;
    private bool _started;

    public BundleWithIcons(string fileName, System.Action<bool> onLoadComplete) {
      FileName = fileName;
      _lastServerVersion = Main.Instance.ResourcesManager.GetServerVersion(fileName);
      _onLoadComplete = onLoadComplete;
    }

    /// <summary>
    /// The flag is never reset, not even by ClearAndUnload, so an instance loads at most once.
    /// </summary>
    public void StartLoad() {
      if (_started) {
        Logger.Error("BundleWithIcons.Start already started");
        return;
      }

      _started = true;
      _loadCoroutine = DownloadCoroutine();
      Main.Instance.StartCoroutine(_loadCoroutine);
    }

    /// <summary>
    /// Because the coroutine is stopped here, the completion callback never fires for a load that
    /// is aborted midway.
    /// </summary>
    public void ClearAndUnload() {
      if (_getBundleRequest != null) {
        Logger.Warning("ResourcesIcons abort loading bundle " + FileName);
        _getBundleRequest.Cancel();
        _getBundleRequest = null;
      }

      if (_loadCoroutine != null) {
        Main.Instance.StopCoroutine(_loadCoroutine);
        _loadCoroutine = null;
      }

      if (_assetBundle != null) {
        // Passing true also destroys objects already loaded from the bundle, so sprites handed out
        // by TryGet stop being usable.
        _assetBundle.Unload(true);
        _assetBundle = null;
      }
    }

    public Sprite TryGet(string iconName) {
      if (_assetBundle != null && _assetBundle.Contains(iconName)) {
        var sprite = _assetBundle.LoadAsset<Sprite>(iconName);
        return sprite;
      }

      return null;
    }

    public bool IsInited() {
      return _assetBundle != null;
    }

    private IEnumerator DownloadCoroutine() {
      _getBundleRequest = Main.Instance.ResourcesManager.GetAsync<AssetBundle>(FileName);
      while (!_getBundleRequest.IsFinished()) {
        yield return null;
      }

      if (_getBundleRequest.Succeeded()) {
        _assetBundle = _getBundleRequest.GetResult();
      }

      if (_onLoadComplete != null) {
        _onLoadComplete(_assetBundle != null);
        _onLoadComplete = null;
      }

      _getBundleRequest = null;
      _loadCoroutine = null;
    }

    public bool IsOldVersion() {
      return _lastServerVersion != Main.Instance.ResourcesManager.GetServerVersion(FileName);
    }
  }
}
