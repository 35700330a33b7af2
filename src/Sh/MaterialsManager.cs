/*
 * Caches materials by material name, shader name and shader hash, and fills each one's main
 * texture from an atlas bundle chosen by graphics quality and platform, using coroutines run on
 * Main.Instance. The caches and in-flight state are static, so every instance shares them. When a
 * second coroutine needs an atlas that is already loading, it waits for the first to finish and
 * then reads the cached texture. CleanCache empties both caches and cancels pending requests.
 */
using System.Collections;
using System.Collections.Generic;
using Sh.ResourceLoading;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh {
public class MaterialsManager
{
	private static readonly Dictionary<string, Texture2D> textureNameToTexture2D = new Dictionary<string, Texture2D>();
	private static readonly Dictionary<string, Material> materials = new Dictionary<string, Material>();
	private static readonly HashSet<string> textureLoading = new HashSet<string>();

	private static readonly Dictionary<string, string> qualityToResolution = new Dictionary<string, string>()
	{
		{"high", "1024"},
		{"mid", "512"},
		{"low", "256"}
	};

	/// <summary>
	/// Pending bundle request per material name; whether an entry is still here later tells a
	/// failure from a cancellation.
	/// </summary>
	private static readonly Dictionary<string, IResourcesRequest<FakeRequestResult>> _materialNameToCurrentRequests = new Dictionary<string, IResourcesRequest<FakeRequestResult>>();

	public MaterialsManager() {
	}

	public bool HasNoLoadingTextures() {
		return textureLoading.Count == 0;
	}

	public static void CleanCache() {
		textureNameToTexture2D.Clear();
		materials.Clear();
		StopAllLoading();
	}

	public event System.Func<GameObject> MaterialInitialized;

	private void StartLoadingMaterial(string materialName, Material material) {
		string graphicsQualityAsString = DeviceUtils.GetGraphicsQualityAsString();
		// A quality string missing from the table throws KeyNotFoundException here.
		string resolution = qualityToResolution[graphicsQualityAsString];
		string platform = DeviceUtils.Platform();
		
		Main.Instance.StartCoroutine(DownloadAndAssignTextureToMaterial(materialName, material, resolution, platform));
	}

	public Material Get(string materialName, string shaderName, uint shaderHash = 0)
	{
        // Parts are joined without a separator, e.g. "wall", "Standard", 0 gives "wallStandard0".
        string key = materialName + shaderName + shaderHash;

		Material material;
        if (materials.ContainsKey(key))
        {
            material = materials[key];
			// Restarts a download only for a cached material that has no texture and no pending
			// request.
			if (material.mainTexture == null && !_materialNameToCurrentRequests.ContainsKey(materialName)) {
				StartLoadingMaterial(materialName, material);
			}
        }
        else if (materialName == "default-particle") {
            material = new Material(Shader.Find(shaderName));
			material.mainTexture = Resources.Load<Texture2D>("Prefabs/Effects/particle");
	        materials[key] = material;
			if (material.mainTexture == null) {
				Logger.Error("Can't load 'Prefabs/Effects/particle'");
			}
        }
        else {
			material = new Material(Shader.Find(shaderName));
	        materials[key] = material;
			StartLoadingMaterial(materialName, material);
        }
        return material;
	}

	private static IEnumerator WaitForDisappearanceFromSet(ICollection<string> set, string value) {
		while (set.Contains(value)) {
			yield return null;
		}
	}

	private IEnumerator DownloadAndAssignTextureToMaterial(string materialName, Material material, string resolution, string platform) {
		// For example, "Wall" at mid quality gives "wall_512_" + platform + ".unity3d".
		string atlasName = materialName.ToLower() + "_" + resolution + "_" + platform + ".unity3d";

		if (!textureNameToTexture2D.ContainsKey(materialName)) {
			if (!textureLoading.Contains(atlasName)) {
				textureLoading.Add(atlasName);
			} else {
				// Once the other coroutine removes the atlas name, the cache check below picks up
				// its texture.
				yield return Main.Instance.StartCoroutine(WaitForDisappearanceFromSet(textureLoading, atlasName));
			}
		}
		if (textureNameToTexture2D.ContainsKey(materialName)) {
			material.mainTexture = textureNameToTexture2D[materialName];
		}
		else {
			var request = Main.Instance.ResourcesManager.GetAssetsFromBundleAsync<Texture2D>("assets/rooms/Atlases/" + atlasName, objects => {
				// Matches the texture name case-insensitively; if none matches, Find returns null
				// and null is cached.
				textureNameToTexture2D[materialName] = System.Array.Find(objects, value => value.name.ToLower() == materialName.ToLower()) as Texture2D;
				material.mainTexture = textureNameToTexture2D[materialName];
				// Copies the event to a local so a subscriber removed mid-call cannot null it
				// between the check and the call.
				var tempMaterialInitialized = MaterialInitialized;
				if (tempMaterialInitialized != null) {
					tempMaterialInitialized();
				}
			});
			_materialNameToCurrentRequests[materialName] = request;
			yield return request;
			if (!request.Succeeded()) {
				// StopAllLoading clears the dictionary, so a missing entry means the request was
				// cancelled.
				if (_materialNameToCurrentRequests.ContainsKey(materialName)) {
					Logger.Error("Failed to load atlas " + atlasName);
				}
				else {
					Logger.Warning("Failed to load atlas (probably cancelled) " + atlasName);
				}
			}
			// Removing the atlas name releases any coroutines waiting on it, even after a failure.
			_materialNameToCurrentRequests.Remove(materialName);
			textureLoading.Remove(atlasName);
		}
	}

	public static void StopAllLoading() {
		foreach (var request in _materialNameToCurrentRequests) {
			request.Value.Cancel();
		}
		_materialNameToCurrentRequests.Clear();
	}
}
}
