/*
 * Renders 3D trophy prefabs into UI RawImages through an instantiated off-screen camera and render
 * textures. RenderOne shows a single trophy in the center, and can add a glow texture drawn by a
 * second RawImage. RenderForRoom keeps a set of trophies docked by placement id, reusing views it
 * already has and destroying ones no longer listed. Both methods share the texture, the camera and
 * the list of trophy objects. Cleanup removes all three, and OnDestroy calls it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Trophy;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Trophy
{
	public class TrophyUIModelRenderer : MonoBehaviour
	{
		/// <summary>
		/// Links one instantiated trophy view to its prefab name, its placement slot and its
		/// optional TrophyViewSettings.
		/// </summary>
		private class TrophyObject
		{
			public int PlacementId;

			public string TrophyId;

			public GameObject TrophyView;

			public TrophyViewSettings TrophyViewSettings;
		}

		public enum GlowType
		{
			None,
			Light,
			Grayscale,
			Dark
		}

		[SerializeField]
		private RawImage _target;

		[SerializeField]
		private RawImage _glowTarget;

		[SerializeField]
		private TrophyUICamera _cameraPrefab;

		private RenderTexture _texture;

		private RenderTexture _glowTexture;

		private TrophyUICamera _renderCamera;

		/// <summary>
		/// GlowType.None has no entry, so RenderOne reads this map only when the glow type is not
		/// None.
		/// </summary>
		private readonly Dictionary<GlowType, Color> _glowColors = new Dictionary<GlowType, Color>
		{
			{
				GlowType.Light,
				Sh.UI.UIUtils.HexToColor("E8E87B")
			},
			{
				GlowType.Grayscale,
				Sh.UI.UIUtils.HexToColor("C7C7C7")
			},
			{
				GlowType.Dark,
				Sh.UI.UIUtils.HexToColor("004656")
			}
		};

		private readonly List<TrophyObject> _trophyObjects = new List<TrophyObject>();

		/// <summary>
		/// The glow RawImage is hidden only when a glow texture existed. Every reference is set to
		/// null so that later calls can rebuild the setup.
		/// </summary>
		public void Cleanup()
		{
			foreach (TrophyObject trophyObject in _trophyObjects)
			{
				UnityEngine.Object.Destroy(trophyObject.TrophyView);
			}
			_trophyObjects.Clear();
			if (_renderCamera != null)
			{
				_renderCamera.Destroy();
			}
			_renderCamera = null;
			if (_texture != null)
			{
				UnityEngine.Object.Destroy(_texture);
			}
			_texture = null;
			if (_glowTexture != null)
			{
				UnityEngine.Object.Destroy(_glowTexture);
				if (_glowTarget != null)
				{
					_glowTarget.gameObject.SetActive(value: false);
				}
			}
			_glowTexture = null;
		}

		/// <summary>
		/// Each call starts from a full Cleanup. The main texture has to exist before CreateCamera
		/// runs, because the camera is given _texture.
		/// </summary>
		public void RenderOne(string trophyModelName, GlowType glowType, bool isHidden)
		{
			Cleanup();
			CreateRenderTexture();
			if (glowType != GlowType.None)
			{
				// The glow texture is half the size of the main one. For example, a 600x240
				// texture gives a 300x120 glow texture.
				_glowTexture = new RenderTexture(_texture.width / 2, _texture.height / 2, 16)
				{
					useMipMap = false,
					autoGenerateMips = false
				};
				_glowTarget.texture = _glowTexture;
				_glowTarget.color = _glowColors[glowType];
				_glowTarget.gameObject.SetActive(value: true);
			}
			CreateCamera();
			if (glowType != GlowType.None)
			{
				_renderCamera.SetGlowRenderTex(_glowTexture);
			}
			_trophyObjects.Add(new TrophyObject
			{
				PlacementId = 0,
				TrophyId = trophyModelName,
				TrophyView = CreateTrophyObject(trophyModelName, out var viewSettings),
				TrophyViewSettings = viewSettings
			});
			// After Cleanup the list holds only this trophy, so the First lookup by id finds it.
			LayersHelper.SetLayerRecursively(LayerMask.NameToLayer(LayersHelper.LayerRenderToUI), _trophyObjects.First((TrophyObject t) => t.TrophyId == trophyModelName).TrophyView);
			_renderCamera.DockRenderObjectInCenter(_trophyObjects.First((TrophyObject t) => t.TrophyId == trophyModelName).TrophyView, !isHidden);
			// View settings are applied after docking, so the UI offset and uniform scale override
			// the position and scale set by docking.
			if (viewSettings != null)
			{
				viewSettings.gameObject.transform.localPosition = viewSettings.uiOffset;
				viewSettings.gameObject.transform.localScale = new Vector3(viewSettings.uiScale, viewSettings.uiScale, viewSettings.uiScale);
			}
		}

		public void EnableDesaturation()
		{
			_target.material = Main.Instance.MaterialsCollection.DesaturateMaterial;
		}

		public void EnableSilhouetteEffect()
		{
			_target.material = Main.Instance.MaterialsCollection.SilhouetteMaterial;
		}

		/// <summary>
		/// The texture and camera are rebuilt only when one of them is missing. Otherwise existing
		/// views are kept between calls.
		/// </summary>
		public void RenderForRoom(Dictionary<int, string> trophyIds)
		{
			if (_renderCamera == null || _texture == null)
			{
				Cleanup();
				CreateRenderTexture();
				CreateCamera();
			}
			// An object is stale when its trophy id appears in none of the dictionary values.
			TrophyObject[] staleObjects = (from t in _trophyObjects
				where trophyIds.Values.All((string id) => id != t.TrophyId)
				select t).ToArray();
			foreach (TrophyObject trophyObject in staleObjects)
			{
				UnityEngine.Object.Destroy(trophyObject.TrophyView);
				_trophyObjects.Remove(trophyObject);
			}
			foreach (KeyValuePair<int, string> item in trophyIds)
			{
				// Views are matched by trophy id. If one id appears at two placements, the single
				// view is docked at each in turn and ends at the last placement reached.
				TrophyObject trophyObject = _trophyObjects.FirstOrDefault((TrophyObject t) => t.TrophyId == item.Value);
				if (trophyObject == null)
				{
					trophyObject = new TrophyObject
					{
						TrophyView = CreateTrophyObject(item.Value, out var viewSettings),
						TrophyId = item.Value,
						TrophyViewSettings = viewSettings
					};
					_trophyObjects.Add(trophyObject);
				}
				trophyObject.PlacementId = item.Key;
				LayersHelper.SetLayerRecursively(LayerMask.NameToLayer(LayersHelper.LayerRenderToUI), trophyObject.TrophyView);
				_renderCamera.DockRenderObject(trophyObject.TrophyView, trophyObject.PlacementId, true);
				// On shield pedestal placements, the view's local position is replaced with the
				// shield UI offset.
				if (trophyObject.TrophyViewSettings != null && DataHelper.Trophy.IsShieldPedestal(item.Key))
				{
					trophyObject.TrophyView.transform.localPosition = trophyObject.TrophyViewSettings.shieldUiOffset;
				}
			}
		}

		private GameObject CreateTrophyObject(string trophyName, out TrophyViewSettings viewSettings)
		{
			// The prefab is loaded by name from Resources under "Prefabs/Trophy/".
			GameObject original = (GameObject)Resources.Load("Prefabs/Trophy/" + trophyName);
			GameObject gameObject = UnityEngine.Object.Instantiate(original);
			viewSettings = gameObject.GetComponent<TrophyViewSettings>();
			// The settings' quad object, when present, is hidden on the instance.
			if (viewSettings != null && viewSettings.quad != null)
			{
				viewSettings.quad.SetActive(value: false);
			}
			gameObject.name = "RenderToUI_" + trophyName;
			return gameObject;
		}

		private void CreateRenderTexture()
		{
			// The texture is the RawImage rect scaled by the canvas scale factor times 1.2,
			// rounded up. For example, a 250x100 rect at a scale factor of 2 gives 600x240.
			Rect rect = _target.rectTransform.rect;
			float scale = _target.canvas.scaleFactor * 1.2f;
			int width = Mathf.CeilToInt(rect.width * scale);
			int height = Mathf.CeilToInt(rect.height * scale);
			_texture = new RenderTexture(width, height, 16)
			{
				useMipMap = false,
				autoGenerateMips = false,
				antiAliasing = 1
			};
			_target.texture = _texture;
			_target.gameObject.SetActive(value: true);
		}

		private void CreateCamera()
		{
			_renderCamera = UnityEngine.Object.Instantiate(_cameraPrefab);
			_renderCamera.SetRenderTex(_texture);
		}

		protected void OnDestroy()
		{
			Cleanup();
		}
	}
}
