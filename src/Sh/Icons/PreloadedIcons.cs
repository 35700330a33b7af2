/*
 * Loads every icon bundle in the preload folder and looks sprites up by name across all of them,
 * caching each hit. Init drops bundles that were deleted on the server or are outdated or invalid,
 * then starts loading any new paths. If any of these steps changed the bundle set, it clears the
 * name cache, since cached sprites may belong to unloaded bundles. A failed load raises a critical
 * error.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Icons
{
	public class PreloadedIcons : AbstractIconsHolder
	{
		private readonly List<BundleWithIcons> _bundles = new List<BundleWithIcons>();
		private readonly Dictionary<string, Sprite> _cache = new Dictionary<string, Sprite>();

		public override void Init()
		{
			bool toClearCache = false;
			toClearCache |= ClearDeletedBundles(_bundles);
			toClearCache |= ClearOutdatedBundles(_bundles);
			// The |= operator, rather than ||, makes all three steps run even after one of them
			// returns true.
			toClearCache |= StartLoadingPreloadedBundles();

			if (toClearCache)
				_cache.Clear();
		}

		public override void AbortAllLoadings()
		{
			bool somethingWasDeleted = ClearNotLoadedBundles(_bundles);
			if (somethingWasDeleted)
				_cache.Clear();
		}

		public Sprite SilentGet(string iconName)
		{
			if (_cache.ContainsKey(iconName))
				return _cache[iconName];

			// Bundles are searched in list order and the first match wins. Misses are not cached,
			// so a name that is absent everywhere is searched again on every call.
			foreach (var bundle in _bundles)
			{
				var icon = bundle.TryGet(iconName);
				if (icon != null)
				{
					_cache[iconName] = icon;
					return _cache[iconName];
				}
			}

			return null;
		}

		public override bool IsInited()
		{
			// With no bundles this is false, so the holder is not ready before Init has found any
			// files.
			return _bundles.Any() && _bundles.TrueForAll(bundle => bundle.IsInited());
		}

		private static List<string> GetIconBundles()
		{
			List<string> bundles = Main.Instance.ResourcesVersions.GetAllFilesInFolder("assets/icons/Preload");
			// Only files with the icon bundle ending are kept from the folder listing.
			bundles.RemoveAll(fileName => !fileName.EndsWith(ResourcesIcons.IconsFileEnding));
			return bundles;
		}

		private bool StartLoadingPreloadedBundles()
		{
			bool shouldClearCache = false;
			List<string> bundles = GetIconBundles();

			foreach (string pathToBundle in bundles)
			{
				// Paths already in the list are skipped, so repeated Init calls load only new
				// files.
				if (_bundles.Any(bundle => bundle.FileName == pathToBundle))
					continue;

				Logger.Log("ResourcesIcons new bundle load '" + pathToBundle + "'");
				string copiedFileName = pathToBundle;
				// The callback captures this bundle's path so the log or error names the file that
				// finished.
				var loadingBundle = new BundleWithIcons(pathToBundle, success =>
				{
					OnLoadBundleComplete(success, copiedFileName);
				});
				_bundles.Add(loadingBundle);
				loadingBundle.StartLoad();
				shouldClearCache = true;
			}

			return shouldClearCache;
		}

		private void OnLoadBundleComplete(bool success, string bundleFileName)
		{
			if (!success)
			{
				ErrorHandler.CriticalError(ErrorType.CannotLoadIcons, "ResourcesIcons " + bundleFileName + " is not loaded");
			}
			else
			{
				Logger.Log("Icons " + bundleFileName + " loaded");
			}
		}
	}
}
