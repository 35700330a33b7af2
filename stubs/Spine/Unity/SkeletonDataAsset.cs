// Stand-in for the Spine runtime (a renderer): the skeleton and atlas assets. Of a skeleton file only a JSON skeleton's animations are read (each lasts as long as its last key, with the events of its "events" keys), so the skeleton data has those and one empty default skin.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace Spine.Unity
{
	/// <summary>
	/// Builds the skeleton data at most once from the bytes given to SetSkeletonData, keeping it
	/// and its animation state data until Reset or new bytes clear both.
	/// </summary>
	public class SkeletonDataAsset : ScriptableObject
	{
		public AtlasAsset[] atlasAssets = new AtlasAsset[0];
		public float scale = 0.01f;
		public string[] fromAnimation = new string[0];
		public string[] toAnimation = new string[0];
		public float defaultMix;

		private byte[] skeletonBytes;
		private SkeletonData skeletonData;
		private AnimationStateData stateData;

		public void SetSkeletonData(byte[] bytes)
		{
			skeletonBytes = bytes;
			Reset();
		}

		public void Reset()
		{
			skeletonData = null;
			stateData = null;
		}

		public SkeletonData GetSkeletonData(bool quiet)
		{
			if (skeletonData != null) return skeletonData;
			// Spine gives null when the skeleton file is missing; this stub always builds data,
			// empty when the bytes are missing or not JSON.
			skeletonData = new SkeletonData();
			skeletonData.skins.Add(new Skin("default"));
			var json = skeletonBytes != null && skeletonBytes.Length > 0 && skeletonBytes[0] == '{'
				? Json.Deserialize(new StringReader(Encoding.UTF8.GetString(skeletonBytes))) as Dictionary<string, object> : null;
			object animations;
			if (json != null && json.TryGetValue("animations", out animations))
				foreach (var animation in (Dictionary<string, object>)animations)
				{
					var read = new Animation(animation.Key, LastKeyTime(animation.Value));
					object events;
					if (animation.Value is Dictionary<string, object> timelines && timelines.TryGetValue("events", out events))
						foreach (Dictionary<string, object> key in (List<object>)events)
							read.events.Add(new Event(key.ContainsKey("time") ? Convert.ToSingle(key["time"]) : 0f, new EventData((string)key["name"])));
					read.events.Sort((a, b) => a.Time.CompareTo(b.Time));
					skeletonData.animations.Add(read);
				}
			// Only the default mix is set, while Spine also sets mixes for the fromAnimation and
			// toAnimation pairs.
			stateData = new AnimationStateData(skeletonData) { DefaultMix = defaultMix };
			return skeletonData;
		}

		// The latest "time" of the keys under an animation's timelines.
		private static float LastKeyTime(object value)
		{
			float last = 0f;
			var map = value as Dictionary<string, object>;
			var list = value as List<object>;
			if (map != null)
				foreach (var pair in map)
					last = Math.Max(last, pair.Key == "time" && !(pair.Value is string) ? Convert.ToSingle(pair.Value) : LastKeyTime(pair.Value));
			else if (list != null)
				foreach (object item in list)
					last = Math.Max(last, LastKeyTime(item));
			return last;
		}

		public AnimationStateData GetAnimationStateData()
		{
			if (stateData == null) GetSkeletonData(false);
			return stateData;
		}
	}

	public class AtlasAsset : ScriptableObject
	{
		public Material[] materials = new Material[0];

		private Atlas atlas;

		public static AtlasData ParseAtlasData(string atlasText, TextureLoader textureLoader)
		{
			using (var reader = new StringReader(atlasText))
				return AtlasData.Parse(reader, textureLoader);
		}

		public void SetAtlas(Atlas atlas) { this.atlas = atlas; }
	}

	// Binds each atlas page to the asset's material of the same name.
	public class MaterialsTextureLoader : TextureLoader
	{
		private readonly AtlasAsset atlasAsset;

		public MaterialsTextureLoader(AtlasAsset atlasAsset) { this.atlasAsset = atlasAsset; }

		public bool Load(AtlasPage page, string path)
		{
			string name = Path.GetFileNameWithoutExtension(path);
			foreach (Material material in atlasAsset.materials)
			{
				if (material == null) continue;
				if (material.name == name || (material.mainTexture != null && material.mainTexture.name == name))
				{
					page.rendererObject = material;
					return true;
				}
			}
			Debug.LogError("Material with texture name \"" + name + "\" not found for atlas asset: " + atlasAsset.name);
			return false;
		}

		public void Unload(object texture) { }
	}
}
