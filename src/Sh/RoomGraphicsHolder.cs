/*
 * Loads room graphics from per-room asset bundles and keeps one inactive template object per
 * prefab name, plus the lightmap index and scale-offset it needs. RequestRoomGraphic starts an
 * asynchronous bundle request, records it in _ongoingRequests and runs WatchForRequest on Main's
 * coroutines; the bundle callback OnAssetsExtracted builds the template and tags it with
 * MarkPrefabAsUnused. CreateRoomGraphic needs HasGraphicsFor to be true: the first call hands out
 * the tagged template, later calls clone it. A template still unclaimed a frame after its request
 * ends is destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Sh.ResourceLoading.Requests;
using Sh.Utils.Log;
using Sh.UI;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh {
	public class RoomGraphicsHolder {
		// I do not have another way of knowing if item in dictionary is destroyed.
		private class MarkPrefabAsUnused : MonoBehaviour {
		}
		
		// Holding reference for prefabs so Unity Resource Manager will not destroy them.
		private static RoomGraphicsHolder _instance;
		/// <summary>
		/// The template or, once claimed, the live room object later copies are cloned from;
		/// entries can become destroyed (== null) objects.
		/// </summary>
		private readonly Dictionary<string, GameObject> _prefabNameToReferenceObject = new Dictionary<string, GameObject>();
		private readonly Dictionary<string, Vector4> _prefabNameToLightmapOffset = new Dictionary<string, Vector4>();
		private readonly Dictionary<string, int> _prefabNameToLightmapIndex = new Dictionary<string, int>();
		/// <summary>
		/// Lightmap slot index to data, kept so CheckAndRestoreLightmaps can put lightmaps back
		/// after Unity drops them.
		/// </summary>
		private readonly Dictionary<int, LightmapData> _indexToLightmap = new Dictionary<int, LightmapData>();
		/// <summary>
		/// Pending bundle requests by prefab name; presence also means "not canceled" to
		/// WatchForRequest.
		/// </summary>
		private readonly Dictionary<string, IResourcesRequest<FakeRequestResult>> _ongoingRequests = new Dictionary<string, IResourcesRequest<FakeRequestResult>>();

		public delegate void RoomGraphicsReadyDelegate(string prefabName);

		public RoomGraphicsHolder() {
		}

		public static RoomGraphicsHolder Instance {
			get { return _instance ?? (_instance = new RoomGraphicsHolder()); }
		}

		/// <summary>
		/// Forgets cached templates and lightmap mappings and cancels pending loads; the template
		/// objects are not destroyed here.
		/// </summary>
		public void CleanCache() {
			_prefabNameToReferenceObject.Clear();
			_prefabNameToLightmapOffset.Clear();
			_prefabNameToLightmapIndex.Clear();
			_indexToLightmap.Clear();
			StopAllLoading();
		}

		/// <summary>
		/// Returns early if graphics are cached or already loading, so repeated calls for one name
		/// start at most one request.
		/// </summary>
		public void RequestRoomGraphic(string prefabName) {
			CleanupDestroyedGameObjects();
			if (HasGraphicsFor(prefabName)) {
				return;
			}

			// is loading
			if (_ongoingRequests.ContainsKey(prefabName)) {
				return;
			}

			// For example "Gym" becomes "gym_<quality>_<platform>.unity3d", loaded from
			// assets/rooms/.
			string bundleName = prefabName.ToLower() + "_" + DeviceUtils.GetGraphicsQualityAsString() + "_" + DeviceUtils.Platform() + ".unity3d";
			IResourcesRequest<FakeRequestResult> request;

			request = Main.Instance.ResourcesManager.AssetBundles.GetAssetsFromBundleAsync<UnityEngine.Object>("assets/rooms/" + bundleName, delegate(UnityEngine.Object[] objects) {
				OnAssetsExtracted(objects, prefabName);
			}, null, true);

			_ongoingRequests.Add(prefabName, request);
			Main.Instance.StartCoroutine(WatchForRequest(request, prefabName));
		}

		/// <summary>
		/// Polls each frame until the request ends, logs a failure as an error unless
		/// StopAllLoading already removed the entry, then drops the request.
		/// </summary>
		private IEnumerator WatchForRequest(IResourcesRequest<FakeRequestResult> request, string prefabName) {
			while (!request.IsFinished()) {
				yield return null;
			}
			
			if (!request.Succeeded()) {
				if (_ongoingRequests.ContainsKey(prefabName)) { // removal means 'canceled'
					Logger.Error("Cannot download graphics for room " + prefabName);
				} else {
					Logger.Warning("Cannot download graphics for room (probably cancelled) " + prefabName);
				}
			}

			_ongoingRequests.Remove(prefabName);
			
			yield return null; // wait for OnAssetsExtracted (called from OnAssetLoaded - after EndLoadResourceByKey)

			// clean up markPrefabAsUnused
			foreach (KeyValuePair<string, GameObject> pair in _prefabNameToReferenceObject) {
				if (pair.Key != prefabName) {
					continue;
				}
				if (pair.Value == null) {
					continue;
				}
				if (pair.Value.GetComponent<MarkPrefabAsUnused>() == null) {
					continue;
				}
				if (!pair.Value.GetComponent<MarkPrefabAsUnused>().enabled) {
					continue;
				}
				
				UnityEngine.Object.Destroy(pair.Value);
				CleanupDestroyedGameObjects();
				break;
			}
		}

		/// <summary>
		/// Finds bundle assets by case-insensitive name suffix: "_model", "_lm", "_lmScaleOffset"
		/// and "_matInfo". Without a Game instance nothing is cached.
		/// </summary>
		private void OnAssetsExtracted(UnityEngine.Object[] allAssets, string prefabName) {
			if (Game.Instance == null) {
				Logger.WarningFormat("RoomGraphicsHolder.OnAssetsExtracted: no game {0}", prefabName);
				return;
			}

			GameObject model = GetAsset<GameObject>(allAssets, "_model");
			GameObject inst = UnityEngine.Object.Instantiate(model);
			inst.transform.position = new Vector3(-inst.transform.position.x, inst.transform.position.y, -inst.transform.position.z);
			inst.name = prefabName;
			
			// Registers the bundle's lightmap texture and remembers the resulting slot data for
			// later restoration.
			int lightmapID = UIUtils.AddLightmap(GetAsset<Texture2D>(allAssets, "_lm"));
			_indexToLightmap[lightmapID] = LightmapSettings.lightmaps[lightmapID];
	
			TextAsset textAsset = GetAsset<UnityEngine.Object>(allAssets, "_lmScaleOffset") as TextAsset;
			// Scale-offset is four consecutive floats at byte offsets 0, 4, 8 and 12, read in
			// BitConverter's machine byte order.
			Vector4 lightmapScaleOffset = new Vector4(BitConverter.ToSingle(textAsset.bytes, 0), BitConverter.ToSingle(textAsset.bytes, sizeof(float)), 
				BitConverter.ToSingle(textAsset.bytes, sizeof(float) * 2), BitConverter.ToSingle(textAsset.bytes, sizeof(float) * 3));

			_prefabNameToLightmapOffset[prefabName] = lightmapScaleOffset;
			_prefabNameToLightmapIndex[prefabName] = lightmapID;

			Renderer[] rendererList = inst.GetComponentsInChildren<Renderer>(true);

			// extract material info and materials
			TextAsset textAssetInfo = GetAsset<UnityEngine.Object>(allAssets, "_matInfo") as TextAsset;
			if (textAssetInfo.bytes.Length > 0) {

				// Layout: int32 renderer count, then per renderer a length-prefixed name, an int32
				// material count and that many (shader, material name) string pairs; an empty name
				// leaves the slot null.
				BinaryReader readerInfo = new BinaryReader(new MemoryStream(textAssetInfo.bytes), System.Text.Encoding.UTF8);

				// number of renderers:
				int rendererCount = readerInfo.ReadInt32();

				for (int renderer = 0; renderer < rendererCount; ++renderer) {
					readerInfo.ReadString(); // renderer name

					int materialsCount = readerInfo.ReadInt32();
					Material[] currMaterials = new Material[materialsCount];
					for (int k = 0; k < materialsCount; k++) {
						string shader = readerInfo.ReadString().ToLower();
						string name = readerInfo.ReadString();
						uint creatingFlags = 0;

						currMaterials[k] = string.IsNullOrEmpty(name) ? null : Main.Instance.MaterialsManager.Get(shader, name, creatingFlags);
					}
					// Entries map to renderers by position in GetComponentsInChildren order; extra
					// entries are still read so the stream stays aligned.
					Renderer curr = renderer < rendererList.Length ? rendererList[renderer] : null;
					if (curr != null) {
						curr.sharedMaterials = currMaterials;
					}
				}
			}

			// Tag as unclaimed and deactivate so the template stays hidden until a room takes it.
			inst.AddComponent<MarkPrefabAsUnused>();
			inst.SetActive(false);

			_prefabNameToReferenceObject[prefabName] = inst;
		}

		public bool HasGraphicsFor(string prefabName) {
			return _prefabNameToReferenceObject.ContainsKey(prefabName);
		}

		public bool IsLoading(string prefabName) {
			return _ongoingRequests.ContainsKey(prefabName);
		}

		public GameObject CreateRoomGraphic(string prefabName, Rooms.RoomBase room) {
			return InstantiateAndSetupLightmaps(prefabName, room);
		}

		/// <summary>
		/// Throws KeyNotFoundException if the name was never cached; null means the stored object
		/// was destroyed. Lightmap values go on the root Renderer, which must exist.
		/// </summary>
		private GameObject InstantiateAndSetupLightmaps(string prefabName, Rooms.RoomBase room) {
			GameObject prefab = _prefabNameToReferenceObject[prefabName];
			if (prefab == null) {
				Logger.Error("no room graphic for " + prefabName);
				return null;
			}
			
			bool isThisAMarkerObject = prefab.GetComponent<MarkPrefabAsUnused>() != null && prefab.GetComponent<MarkPrefabAsUnused>().enabled;
			// A claimed object has no marker, so later calls clone it instead.
			GameObject inst = isThisAMarkerObject ? prefab : UnityEngine.Object.Instantiate(prefab);
			if (isThisAMarkerObject) {
				prefab.GetComponent<MarkPrefabAsUnused>().enabled = false;
				UnityEngine.Object.Destroy(prefab.GetComponent<MarkPrefabAsUnused>()); // the stored object itself is handed out as the instance.
				prefab.SetActive(true);
			}
			inst.transform.SetParent(room.transform, false);
			
			Renderer rendr = inst.GetComponent<Renderer>();
			rendr.lightmapIndex = _prefabNameToLightmapIndex[prefabName];
			rendr.lightmapScaleOffset = _prefabNameToLightmapOffset[prefabName];
			CheckAndRestoreLightmaps(rendr.lightmapIndex);
			return inst;
		}
        
		// Unity destroy all lightmaps if level is changed, so we reattach them if it happens
		private void CheckAndRestoreLightmaps(int index) {
			LightmapData[] currentLightmaps = LightmapSettings.lightmaps;

			if (currentLightmaps.Length > index && currentLightmaps[index] != null) return;

			if (currentLightmaps.Length <= index) {
				Array.Resize(ref currentLightmaps, index + 1);
			}

			foreach (var pair in _indexToLightmap) {
				if (pair.Key <= index) {
					currentLightmaps[pair.Key] = pair.Value;
				}
			}

			LightmapSettings.lightmaps = currentLightmaps;
		}
		
		private void CleanupDestroyedGameObjects() {
			List<string> toDelete = new List<string>();
			foreach (KeyValuePair<string, GameObject> pair in _prefabNameToReferenceObject) {
				if (pair.Value == null) {
					toDelete.Add(pair.Key);
				}
			}

			foreach (string key in toDelete) {
				if (_prefabNameToReferenceObject[key] != null) {
					UnityEngine.Object.Destroy(_prefabNameToReferenceObject[key]);
				}
				_prefabNameToReferenceObject.Remove(key);
			}
		}
		
		/// <summary>
		/// Returns the first T whose name ends with endsWith, or equals it when exactMatch,
		/// ignoring case; with endsWith null the first T wins, else null.
		/// </summary>
		public static T GetAsset<T>(UnityEngine.Object[] assets, string endsWith = null, bool exactMatch = false) where T : UnityEngine.Object {
			foreach (UnityEngine.Object o in assets) {
				if (!(o is T)) {
					continue;
				}
				if (endsWith != null) {
					if (exactMatch && o.name.ToLower() != endsWith.ToLower()) {
						continue;
					}
					if (!exactMatch && !o.name.ToLower().EndsWith(endsWith.ToLower())) {
						continue;
					}
				}
				return o as T;
			}
			return null;
		}

		/// <summary>
		/// Canceled watchers then find their key gone and log a warning instead of an error.
		/// </summary>
		public void StopAllLoading() {
			foreach (var pair in _ongoingRequests) {
				pair.Value.Cancel();
			}
			_ongoingRequests.Clear();
		}
	}
}
