// Stand-in for the Spine runtime (a renderer): the skeleton and atlas assets. Skeleton files are kept but not read, so the skeleton data is blank (one empty default skin).
using System.IO;
using UnityEngine;

namespace Spine.Unity
{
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
			skeletonData = new SkeletonData();
			skeletonData.skins.Add(new Skin("default"));
			stateData = new AnimationStateData(skeletonData) { DefaultMix = defaultMix };
			return skeletonData;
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
