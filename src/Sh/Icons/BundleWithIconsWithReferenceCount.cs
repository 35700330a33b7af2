/*
 * Wraps one icon bundle, which starts loading as soon as the wrapper is built, and hands out
 * requests that share one reference-counted sprite holder per icon name. When loading ends, the
 * cached holders get their sprites, or the cache is dropped on failure. Each release checks
 * whether every holder is unreferenced and, if so, calls the owner's callback. After Destroy,
 * FileName returns a placeholder and CreateRequest returns the failed request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Icons
{
	public class BundleWithIconsWithReferenceCount
	{
		/// <summary>
		/// The count starts at zero and each request adds one. Release calls the callback every
		/// time the count is at or below zero, not just the first time.
		/// </summary>
		private class SpriteWithReferenceCount : DynamicIconRequest.IIconHolder
		{
			private readonly Action _onNoReferences;
			private Sprite _sprite;
			private int _referenceCount;
			private bool _iconIsBroken;

			public SpriteWithReferenceCount(Action onNoReferences)
			{
				_onNoReferences = onNoReferences;
				_referenceCount = 0;
				_sprite = null;
			}

			public Sprite GetIcon()
			{
				return _sprite;
			}

			/// <summary>
			/// A broken icon counts as unreferenced, so a bundle that holds only missing icons can
			/// still be freed.
			/// </summary>
			public bool HasReferences()
			{
				return !_iconIsBroken && _referenceCount > 0;
			}

			public void Release()
			{
				--_referenceCount;
				if (_referenceCount <= 0 && _onNoReferences != null)
					_onNoReferences();
			}

			public void Retain()
			{
				++_referenceCount;
			}

			public void SetIconIsBroken()
			{
				_iconIsBroken = true;
			}

			public void SetSprite(Sprite value)
			{
				_sprite = value;
			}
		}

		private Action _onNoReferences;
		private readonly Dictionary<string, SpriteWithReferenceCount> _cache = new Dictionary<string, SpriteWithReferenceCount>();

		public BundleWithIconsWithReferenceCount(string bundleFullPath, Action onNoReferences)
		{
			_onNoReferences = onNoReferences;
			Bundle = new BundleWithIcons(bundleFullPath, OnBundleLoaded);
			Bundle.StartLoad();
		}

		public BundleWithIcons Bundle { get; private set; }

		/// <summary>
		/// Holders requested before the load finished are filled in here. On failure the cache is
		/// emptied, which makes NoReferences true, so the check below fires the callback.
		/// </summary>
		private void OnBundleLoaded(bool success)
		{
			if (success)
			{
				foreach (var nameValue in _cache)
					SetIconToContainer(nameValue.Value, nameValue.Key);
			}
			else
			{
				Logger.Error("dynamic icons bundle " + Bundle.FileName + " not loaded");
				_cache.Clear();
			}
			CheckNoReferences();
		}

		private void SetIconToContainer(SpriteWithReferenceCount container, string iconName)
		{
			// While the bundle is still loading this returns without a sprite, and OnBundleLoaded
			// fills the holder in later.
			if (IsDestroyed() || !Bundle.IsInited())
				return;

			var icon = Bundle.TryGet(iconName);
			if (icon != null)
				container.SetSprite(icon);
			else
			{
				Logger.Warning("BundleWithIconsWithReferenceCount.SetIconToContainer no icon " + iconName);
				container.SetIconIsBroken();
			}
		}

		public string FileName
		{
			get
			{
				return IsDestroyed() ? "[destroyed_bundle]" : Bundle.FileName;
			}
		}

		public void Destroy()
		{
			if (Bundle == null)
				return;

			_cache.Clear();
			Bundle.ClearAndUnload();
			Bundle = null;
			_onNoReferences = null;
		}

		public IconRequest CreateRequest(string iconName)
		{
			if (IsDestroyed())
			{
				Logger.Error("BundleWithIconsWithReferenceCount.CreateRequest already destroyed");
				return FailedIconRequest.Instance;
			}

			SpriteWithReferenceCount icon;
			// Requests for the same name share one holder, so two requests for "a" leave its count
			// at 2.
			if (_cache.ContainsKey(iconName))
				icon = _cache[iconName];
			else
			{
				icon = new SpriteWithReferenceCount(OnIconReleased);
				SetIconToContainer(icon, iconName);
				_cache[iconName] = icon;
			}

			icon.Retain(); // in any case we return icon, so we should say that it is used

			return new DynamicIconRequest(icon);
		}

		private void OnIconReleased()
		{
			CheckNoReferences();
		}

		private void CheckNoReferences()
		{
			if (IsDestroyed())
				return;

			if (NoReferences())
				_onNoReferences();
		}

		public bool NoReferences()
		{
			// An empty cache gives true, so a bundle with no requests counts as unused.
			return _cache.All(pair => !pair.Value.HasReferences());
		}

		public bool IsDestroyed()
		{
			return Bundle == null;
		}
	}
}
