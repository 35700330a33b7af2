/*
 * Loads every sprite from the icon bundle into a dictionary keyed by sprite name. Init reloads
 * only when the cache is empty or the bundle's server version has changed. Before a reload, Clear
 * cancels any pending request, destroys the cached sprites and stops the wait coroutine. The async
 * request fills the dictionary through SetIcons, while DownloadCoroutine waits on the request and
 * logs a failure.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sh
{
	public class ResourcesIconsLoadAllAtOnce : ResourcesIcons
	{
		private readonly Dictionary<string, Sprite> _icons = new Dictionary<string, Sprite>();

		private IResourcesRequest<ResourceLoading.FakeRequestResult> _extractRequest;

		private IEnumerator _loadCoroutine;

		/// <summary>
		/// -1 means no bundle version has been loaded yet.
		/// </summary>
		private long _lastBundleVersion = -1L;

		private void Clear()
		{
			if (_extractRequest != null)
			{
				Debug.LogWarning("reiniting ResourcesIcons while it is already initing");
				_extractRequest.Cancel();
				_extractRequest = null;
			}

			foreach (var item in _icons)
			{
				// Passing true allows destroying sprites that are bundle assets.
				Object.DestroyImmediate(item.Value, true);
			}

			if (_loadCoroutine != null)
			{
				Main.Instance.StopCoroutine(_loadCoroutine);
				_loadCoroutine = null;
			}

			_icons.Clear();
		}

		public override void Init(ResourcesManager resourcesManager)
		{
			// If the bundle yielded no sprites, the count stays at 0, so every Init reloads.
			if (_icons.Count > 0 && _lastBundleVersion == resourcesManager.GetServerVersion(IconAsset))
			{
				return;
			}

			Clear();

            _lastBundleVersion = resourcesManager.GetServerVersion(IconAsset);
            _extractRequest = resourcesManager.GetAssetsFromBundleAsync<Sprite>(IconAsset, SetIcons);
			_loadCoroutine = DownloadCoroutine();
			Main.Instance.StartCoroutine(_loadCoroutine);
		}

		public IEnumerator DownloadCoroutine()
		{
			yield return _extractRequest;

			if (!_extractRequest.Succeeded())
			{
				Debug.LogError("ResourceIcons.OnFailToLoadIcons");
			}

			_extractRequest = null;
			_loadCoroutine = null;
		}

		public override bool IsInited()
		{
			// Stays false while the request is still pending.
			return _icons.Count > 0;
		}

		private void SetIcons(Object[] sprites)
		{
			foreach (Object asset in sprites)
			{
				if (asset is Sprite)
				{
					// Two sprites with the same name would make Add throw.
					_icons.Add(asset.name, asset as Sprite);
				}
			}
		}

		public override Sprite Get(string iconName)
		{
			if (Has(iconName))
			{
				return _icons[iconName];
			}

			Debug.LogWarning(string.Format("Icon {0} not loaded!", iconName));
			// Missing icons return null, so callers must handle null.
			return null;
		}

		public bool Has(string iconName)
		{
			return _icons.ContainsKey(iconName);
		}
	}
}
