using System;
using System.Collections;
using System.Linq;
using Sh.ResourceLoading.Requests;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Sh.Loading.Tasks
{
	/// <summary>
	/// Loads a lightmapped prefab from its asset bundle and puts an instance in the scene: the
	/// bundle's lightmaps (its textures named "Lightmap", in name order) are added to the scene's
	/// lightmaps, and the instance's renderers are pointed at them by the index they start at. Given
	/// the index of an earlier load of the same bundle, that one is used and nothing is added.
	/// </summary>
	public class LoadPrefabWithLightmapTask : LoadingBaseTask
	{
		private readonly string _bundleName;
		private readonly Action<float> _progress;
		private IResourcesRequest<FakeRequestResult> _request;

		public LoadPrefabWithLightmapTask(string bundleName, Action<float> progress, int lightmapOffset = -1)
		{
			_bundleName = bundleName;
			_progress = progress;
			LightmapIdxOffset = lightmapOffset;
		}

		public GameObject LoadedObject { get; private set; }

		/// <summary>
		/// Where the bundle's lightmaps start among the scene's lightmaps.
		/// </summary>
		public int LightmapIdxOffset { get; private set; }

		protected override void Perform()
		{
			_request = Main.Instance.ResourcesManager.AssetBundles.GetAssetsFromBundleAsync<Object>(_bundleName, OnAssetsExtracted,
				null, false);
			StartCoroutine(WaitForLoading());
		}

		private IEnumerator WaitForLoading()
		{
			while (!_request.IsFinished() || (_request.Succeeded() && LoadedObject == null))
			{
				if (!_request.IsFinished())
				{
					SetProgress(_request.GetProgress());
					if (_progress != null)
						_progress(_request.GetProgress());
				}
				yield return null;
			}

			if (!_request.Succeeded())
			{
				ErrorHandler.CriticalError(ErrorType.FailedToLoadBattleGraphic, "prefab " + _bundleName + " is not loaded");
				yield break;
			}

			_request = null;
			Finished();
		}

		private void OnAssetsExtracted(Object[] assets)
		{
			var prefab = assets.OfType<GameObject>().FirstOrDefault();
			if (prefab == null)
			{
				ErrorHandler.CriticalError(ErrorType.FailedToLoadBattleGraphic, "no prefab in " + _bundleName);
				return;
			}

			if (LightmapIdxOffset < 0)
			{
				LightmapIdxOffset = LightmapSettings.lightmaps.Length;
				foreach (var lightmap in assets.OfType<Texture2D>().Where(t => t.name.Contains("Lightmap")).OrderBy(t => t.name))
					UI.UIUtils.AddLightmap(lightmap);
			}

			LoadedObject = Object.Instantiate(prefab);
			foreach (var renderer in LoadedObject.GetComponentsInChildren<Renderer>(true))
			{
				// A renderer without a lightmap keeps its index (-1, or Unity's 65534 for none).
				if (renderer.lightmapIndex >= 0 && renderer.lightmapIndex < 65534)
					renderer.lightmapIndex += LightmapIdxOffset;
			}
		}

		protected override void OnAbort()
		{
			if (_request != null)
			{
				_request.Cancel();
				_request = null;
			}
		}
	}
}
