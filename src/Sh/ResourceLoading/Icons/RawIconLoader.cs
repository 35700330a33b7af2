/*
 * Loads an icon asynchronously into an Image or RawImage through a single loader component per
 * GameObject. Each Load stops the previous coroutine and releases the previous request, so only
 * the latest call can set a sprite. The coroutine runs on Main.Instance rather than on this
 * component, which is why OnDestroy must stop it and release the request itself. The request is
 * polled once per frame until it finishes or the target dies. On success the sprite is set, the
 * callback runs, and the request is kept until the next Load or OnDestroy.
 */
using System;
using System.Collections;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ResourceLoading.Icons
{
    public class RawIconLoader : MonoBehaviour
    {
        private IIconLoaderTarget _target;
        private IEnumerator _coroutine;
        private Action _onSuccess;
        
        /// <summary>
        /// This loader owns the request. Release is called whenever the request is replaced, when
        /// the target dies, and on destroy.
        /// </summary>
        private IconRequest _request;

        public void Load(Image target, Action onSuccess, string iconName)
        {
            Load(new IconLoaderTargetImage(target), onSuccess, iconName, false);
        }

        private void Load(IIconLoaderTarget target, Action onSuccess, string iconName, bool immediatelyLoadFromBytes)
        {
            ClearCoroutine();
            ClearRequest();
            _target = target;
            // A dead target is only logged. The coroutine still starts, but the loop below exits
            // at once and the dead-target branch releases the request without yielding.
            if (_target.IsDead())
            {
                Logger.Error("RawIconLoader.Load target is dead for " + iconName);
            }

            _onSuccess = onSuccess;
            _coroutine = LoadIcon(iconName, immediatelyLoadFromBytes);
            // StartCoroutine runs LoadIcon synchronously up to its first yield, so a request that
            // is already finished sets the sprite before Load returns.
            Main.Instance.StartCoroutine(_coroutine);
        }

        private IEnumerator LoadIcon(string iconName, bool immediatelyLoadFromBytes)
        {
            ClearRequest();
            if (immediatelyLoadFromBytes)
            {
                _request = Main.Instance.ResourcesManager.Icons.GetAsyncWithImmediateLoadingFromBytes(iconName);
            }
            else
            {
                _request = Main.Instance.ResourcesManager.Icons.GetAsync(iconName);
            }

            // A null request skips the wait and reaches the warning branch. Otherwise the loop
            // yields until the request finishes or the target dies.
            while (_request != null && !(_request.IsFinished() || _target.IsDead()))
            {
                yield return null;
            }

            if (_request == null)
            {
                Logger.Warning("RawIconLoader.LoadIcon request is null. Should not happen");
            }
            else if (_target.IsDead())
            {
                Logger.Warning("RawIconLoader.LoadIcon target is null (probably destroyed) for " + iconName);
                ClearRequest();
            }
            else
            {
                // The sprite is applied before the callback runs, so onSuccess can rely on the
                // target already showing the icon.
                _target.SetSprite(_request.GetSprite());
                
                if (_onSuccess != null)
                {
                    _onSuccess();
                }
            }
            // Cleared so that a later ClearCoroutine does not try to stop a coroutine that has
            // already finished.
            _coroutine = null;
        }

        protected void OnDestroy()
        {
            ClearCoroutine();
            ClearRequest();
        }

        private void ClearCoroutine()
        {
            // When Main.Instance is gone, nothing is stopped and _coroutine stays set.
            if (_coroutine != null && Main.Instance != null)
            {
                Main.Instance.StopCoroutine(_coroutine);
                _coroutine = null;
            }
        }

        private void ClearRequest()
        {
            if (_request != null)
            {
                _request.Release();
                _request = null;
            }
        }

        public static RawIconLoader GetOrCreate(GameObject gameObject)
        {
            // Reusing an existing loader makes repeated loads on one object cancel each other
            // instead of running side by side.
            RawIconLoader loader = gameObject.GetComponent<RawIconLoader>();
            if (loader == null)
            {
                loader = gameObject.AddComponent<RawIconLoader>();
            }
            return loader;
        }

        public static void Load(Image image, string iconName, Action onSuccess)
        {
            GetOrCreate(image.gameObject).Load(image, onSuccess, iconName);
        }

        public static void LoadWithImmediatelyLoadingFromBytes(Image image, string iconName, Action onSuccess)
        {
            GetOrCreate(image.gameObject).Load(
                new IconLoaderTargetImage(image), onSuccess, iconName, true);
        }

        public static void LoadWithImmediatelyLoadingFromBytes(RawImage image, string iconName, Action onSuccess)
        {
            GetOrCreate(image.gameObject).Load(
                new IconLoaderTargetRawImage(image), onSuccess, iconName, true);
        }
    }
}
