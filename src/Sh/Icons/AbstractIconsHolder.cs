/*
 * Base for icon holders. Subclasses provide Init, IsInited and AbortAllLoadings, and share static
 * helpers that prune a BundleWithIcons list by a condition. Each helper unloads every removed
 * bundle and returns true if anything was removed, so the caller knows to clear caches that may
 * hold sprites from those bundles.
 */
using System.Collections.Generic;
using Sh.Utils.Log;

namespace Sh.Icons
{
	public abstract class AbstractIconsHolder
	{
		public abstract void Init();
		public abstract bool IsInited();
		public abstract void AbortAllLoadings();

		protected static bool ClearDeletedBundles(List<BundleWithIcons> bundles)
		{
			// A bundle is removed when its file name is no longer listed in the resource versions.
			return ClearBundles(bundles, bundle => !Main.Instance.ResourcesVersions.Contains(bundle.FileName), "deleted on server");
		}

		protected static bool ClearOutdatedBundles(List<BundleWithIcons> bundles)
		{
			return ClearBundles(bundles, bundle => !bundle.IsInited() || bundle.IsOldVersion(), "outdated or invalid");
		}

		protected static bool ClearNotLoadedBundles(List<BundleWithIcons> bundles)
		{
			return ClearBundles(bundles, bundle => !bundle.IsInited(), "not loaded");
		}

		/// <summary>
		/// The index steps back after RemoveAt so the element that shifted into slot i is also
		/// tested. For example, removing index 2 of 5 moves the old index 3 into slot 2.
		/// </summary>
		private static bool ClearBundles(List<BundleWithIcons> bundles, System.Predicate<BundleWithIcons> predicate, string reason)
		{
			bool shouldClearCache = false;
			for (int i = 0; i < bundles.Count; i++)
			{
				if (!predicate(bundles[i])) 
					continue;

				Logger.LogFormat("Removing bundle {0} reason: {1}", bundles[i].FileName, reason);
				bundles[i].ClearAndUnload();
				bundles.RemoveAt(i);
				shouldClearCache = true;
				i--;
			}
			return shouldClearCache;
		}
	}
}
