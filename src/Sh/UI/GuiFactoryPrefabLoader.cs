/*
 * Caches GameObject prefabs loaded from Unity Resources, keyed by path, with a mandatory flag on
 * each entry. GetPrefab loads on demand and caches the result as non-mandatory.
 * PreloadGuiForLocation rebuilds the cache to hold exactly the given paths, keeping entries
 * already loaded and marking every entry mandatory. UnloadUnusedResources then drops the entries
 * that are not mandatory. Both cache-rewriting methods log the cache contents before and after
 * they run.
 */
namespace Sh.UI
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;

	using UnityEngine;

	using Debug = Sh.Utils.Log.Logger;

	public class GuiFactoryPrefabLoader
	{
		/// <summary>
		/// Maps a Resources path to its prefab and mandatory flag; an entry may hold a null prefab.
		/// </summary>
		private readonly Dictionary<string, PreloadedPrefab> _prefabsCache = new Dictionary<string, PreloadedPrefab>();

		public GuiFactoryPrefabLoader()
		{
		}

		public GameObject GetPrefab(string path)
		{
			PreloadedPrefab preloadedPrefab;
			if (this._prefabsCache.TryGetValue(path, out preloadedPrefab))
			{
				return preloadedPrefab.Prefab;
			}

			// Resources.Load returns null when nothing exists at the path, and casting null
			// succeeds, so a missing prefab is cached as null and returned as null on later calls
			// too.
			GameObject prefab = GetPrefabFromResources(path);
			this._prefabsCache[path] = new PreloadedPrefab(prefab, false);
			return prefab;
		}

		private GameObject GetPrefabFromResources(string path)
		{
			return (GameObject)Resources.Load(path);
		}

		public void UnloadUnusedResources()
		{
			DebugLogState("UnloadUnusedResources.Before");
			// ToList copies the matches first, because removing from a Dictionary while
			// enumerating it would throw.
			List<KeyValuePair<string, PreloadedPrefab>> removedList = this._prefabsCache.Where(pair => !pair.Value.IsMandatory).ToList();

			foreach (KeyValuePair<string, PreloadedPrefab> pair in removedList)
			{
				this._prefabsCache.Remove(pair.Key);
			}
			DebugLogState("UnloadUnusedResources.After");
		}

		public void PreloadGuiForLocation(List<string> pathsToPreload)
		{
			DebugLogState("PreloadGuiForLocation.Before");
			// Keys are collected here and removed after the loop, so the dictionary is not changed
			// while it is being enumerated.
			var keysForRemove = new List<string>();
			foreach (var keyValuePair in this._prefabsCache)
			{
				if (pathsToPreload.Contains(keyValuePair.Key) == false)
				{
					keysForRemove.Add(keyValuePair.Key);
					continue;
				}

				// This changes the caller's list. Cached paths are taken out so that only uncached
				// paths get loaded below; List.Remove drops only the first copy, so a duplicated
				// path is loaded again and overwrites its entry. Example: cache {A, B}, paths [B,
				// C] removes A, marks B mandatory and leaves [C] to load.
				pathsToPreload.Remove(keyValuePair.Key);
				keyValuePair.Value.SetMandatory(true);
			}

			foreach (string keyToRemove in keysForRemove)
			{
				this._prefabsCache.Remove(keyToRemove);
			}

			foreach (string path in pathsToPreload)
			{
				// A failure on one path is reported without being rethrown, so the loop goes on;
				// the failing path gets no cache entry.
				try
				{
					GameObject prefab = GetPrefabFromResources(path);
					this._prefabsCache[path] = new PreloadedPrefab(prefab, true);
				}
				catch (Exception e)
				{
					ErrorHandler.SilentReportException("GuiFactoryPrefabLoader.CannotPreload prefab " + path, e);
				}
			}

			DebugLogState("PreloadGuiForLocation.After");
		}

		private void DebugLogState(string header)
		{
			var sb = new StringBuilder();
			sb.Append("GuiFactoryPrefabLoader.").Append(header).AppendLine();
			foreach (var keyValuePair in this._prefabsCache)
			{
				sb.Append(keyValuePair.Key).Append(" ").Append(keyValuePair.Value.IsMandatory).AppendLine();
			}
			Debug.Log(sb.ToString());
		}

		private class PreloadedPrefab
		{
			public readonly GameObject Prefab;

			public PreloadedPrefab(GameObject prefab, bool mandatory)
			{
				this.Prefab = prefab;
				this.IsMandatory = mandatory;
			}

			public bool IsMandatory { get; private set; }

			public void SetMandatory(bool value)
			{
				this.IsMandatory = value;
			}
		}
	}
}
