/*
 * Component that fills a UI Image with an icon from ResourcesManager.Icons.GetAsync. Each Load
 * stops the previous coroutine and releases the previous request, so only the latest call can set
 * the sprite. The coroutine runs on Main.Instance and polls every frame until the request finishes
 * or the Image is destroyed. On success the request is kept, not released, until the next Load or
 * OnDestroy.
 */
using System.Collections;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Icons {
  public class RawIconLoader : MonoBehaviour {
    private Image _target;
    private IEnumerator _coroutine;
    private System.Action _onSuccess;
    private IconRequest _request;

    public void Load(Image target, System.Action onSuccess, string iconName) {
      iconName = ValidateIconName(iconName);
      ClearCoroutine();
      ClearRequest();
      _target = target;
      if (_target == null) {
        Logger.Error("RawIconLoader.Load target is null for " + iconName);
      }

      _onSuccess = onSuccess;
      _coroutine = LoadIcon(iconName);
      Main.Instance.StartCoroutine(_coroutine);
    }

    /// <summary>
    /// Strips an extension and folders from a path-like name and logs an error for each change;
    /// e.g. "ui/shop/coin.bytes" loses ".bytes" to become "ui/shop/coin", then everything up to the
    /// last slash to become "coin".
    /// </summary>
    private static string ValidateIconName(string iconName) {
      if (iconName.Contains(".bytes")) {
        Logger.Error("RawIconLoader.Load wrong iconName " + iconName);
        iconName = iconName.Substring(0, iconName.LastIndexOf(".bytes", System.StringComparison.Ordinal));
      }

      if (iconName.Contains("/")) {
        Logger.Error("RawIconLoader.Load wrong iconName " + iconName);
        iconName = iconName.Substring(iconName.LastIndexOf("/", System.StringComparison.Ordinal) + 1);
      }

      if (iconName.Contains("\\")) {
        Logger.Error("RawIconLoader.Load wrong iconName " + iconName);
        iconName = iconName.Substring(iconName.LastIndexOf("\\", System.StringComparison.Ordinal) + 1);
      }

      return iconName;
    }

    private IEnumerator LoadIcon(string iconName) {
      ClearRequest();
      _request = Main.Instance.ResourcesManager.Icons.GetAsync(iconName);
      // Unity's overloaded equality makes a destroyed Image compare as null, which also ends the
      // wait.
      while (_request != null && !_request.IsFinished() && _target != null) {
        yield return null;
      }

      if (_request == null) {
        Logger.Warning("RawIconLoader.LoadIcon request is null. Should not happen");
      } else if (_target == null) {
        Logger.Warning("RawIconLoader.LoadIcon target is null (probably destroyed) for " + iconName);
        ClearRequest();
      } else {
        _target.sprite = _request.GetSprite();
        _onSuccess.Invoke();
      }

      _coroutine = null;
    }

    protected void OnDestroy() {
      ClearCoroutine();
      ClearRequest();
    }

    private void ClearCoroutine() {
      // Main.Instance may already be gone during teardown, in which case the coroutine reference
      // is left as it is.
      if (_coroutine != null && Main.Instance != null) {
        Main.Instance.StopCoroutine(_coroutine);
        _coroutine = null;
      }
    }

    private void ClearRequest() {
      if (_request != null) {
        _request.Release();
        _request = null;
      }
    }

    public static RawIconLoader GetOrCreate(GameObject gameObject) {
      var loader = gameObject.GetComponent<RawIconLoader>();
      if (loader == null) {
        loader = gameObject.AddComponent<RawIconLoader>();
      }

      return loader;
    }
  }
}
