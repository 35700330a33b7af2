/*
 * Keeps one reference-counted wrapper per bundle path, creating and loading it on the first
 * request for that path. When a wrapper reports no references, a coroutine on Main waits one
 * second, then destroys every wrapper that is still unreferenced and drops destroyed wrappers from
 * the list. Because the check is repeated after the delay, a request made during that second keeps
 * its bundle alive.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Sh.Icons
{
	//Dynamic icons are working in simple way: bundle load -> request icons -> bundle unload
	public class DynamicIcons : AbstractIconsHolder
	{
		private readonly List<BundleWithIconsWithReferenceCount> _bundles = new List<BundleWithIconsWithReferenceCount>();

		public IconRequest GetAsync(string iconName, string bundleFullPath)
		{
			var bundle = GetBundle(bundleFullPath);
			if (bundle == null)
			{
				bundle = new BundleWithIconsWithReferenceCount(bundleFullPath, OnNoReferencesInBundle);
				_bundles.Add(bundle);
			}

			return bundle.CreateRequest(iconName);
		}

		private void OnNoReferencesInBundle()
		{
			// Without Main.Instance no coroutine is started and unused bundles stay loaded.
			if (Main.Instance != null)
				Main.Instance.StartCoroutine(RemoveBundlesWithNoReferences());
		}

		private IEnumerator RemoveBundlesWithNoReferences()
		{
			yield return new WaitForSeconds(1);

			foreach (var bundle in _bundles)
			{
				if (bundle.NoReferences())
					bundle.Destroy();
			}

			RemoveDestroyedBundles();
		}

		public override void Init()
		{
			foreach (var bundle in _bundles)
				bundle.Destroy();

			_bundles.Clear();
		}

		private void RemoveDestroyedBundles()
		{
			// The index steps back after each removal so the shifted element is also checked.
			for (int i = 0; i < _bundles.Count; ++i)
			{
				if (!_bundles[i].IsDestroyed())
					continue;

				_bundles.RemoveAt(i);
				--i;
			}
		}

		public override bool IsInited()
		{
			return true; //we do not need to wait for dynamic icons
		}

		/// <summary>
		/// A copy of the inner bundles is pruned of those not yet loaded (they are unloaded).
		/// Wrappers whose bundle vanished from the copy are then dropped.
		/// </summary>
		public override void AbortAllLoadings()
		{
			var bundles = ToBundlesList();
			AbstractIconsHolder.ClearNotLoadedBundles(bundles);
			_bundles.RemoveAll(bundle => !bundles.Contains(bundle.Bundle));
			RemoveDestroyedBundles();
		}

		private List<BundleWithIcons> ToBundlesList()
		{
			return _bundles.Select(bundleWithReferenceCount => bundleWithReferenceCount.Bundle).ToList();
		}

		private BundleWithIconsWithReferenceCount GetBundle(string bundleFullPath)
		{
			// Destroyed wrappers report a placeholder name, so they never match a real path.
			return _bundles.FirstOrDefault(bundle => bundle.FileName == bundleFullPath);
		}
	}
}
