/*
 * Shows a blurred snapshot of a camera's view behind UI and fades it in and out. Show renders one
 * frame from a temporary copy of the given camera into a half-size texture, puts it on _target and
 * starts a fade-in. Once fully opaque, it asks the camera navigator to hide the location, and
 * while shown it hides the main screen if that screen was current. Hide releases both lock
 * requests and fades out or hides at once, then deactivates _target, destroys the texture and
 * restores _target's sibling order. _currentCoroutine keeps at most one fade running.
 */
using Sh.UnityUI.Screens;
using Sh.Utils;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Object = UnityEngine.Object;

namespace Sh.UnityUI
{
	public class BlurredBackgroundDisplay : MonoBehaviour, IBlurredBackgroundDisplay
	{
		[SerializeField]
		private RawImage _target;

		[SerializeField]
		private Shader _blurShader = null;

		[SerializeField]
		private int _blurIterations = 1;

		[SerializeField]
		private float _blurSpread;

		/// <summary>
		/// The snapshot is rendered at half the screen size in each dimension.
		/// </summary>
		private const float TextureSizeCoefficient = 0.5f;
		/// <summary>
		/// Alpha change per second, so a full fade from 0 to 1 takes about 1/3.3, roughly 0.3 s.
		/// </summary>
		private const float AppearSpeed = 3.3f;

		private RenderTexture _texture = null;
		private IEnumerator _currentCoroutine = null;

		/// <summary>
		/// Each lock is released through LockRequest.UnlockReference before it is replaced, and
		/// again on Hide.
		/// </summary>
		private LockRequest _cameraHideRequest = null;
		private LockRequest _mainScreenHideRequest = null;

		/// <summary>
		/// Recorded in Awake and restored by ClearTexture, so SetAsFirstSibling lasts only until
		/// the next Show or completed hide.
		/// </summary>
		private int _originalSiblingIndex;

		protected void Awake()
		{
			_originalSiblingIndex = _target.transform.GetSiblingIndex();
		}

		protected void OnDestroy()
		{
			ClearTexture();
		}

		public void Show(Camera sourceCamera, Vector3 cameraPosition)
		{
			// Destroying any earlier snapshot first lets Show be called again while already
			// visible.
			ClearTexture();

			EnableGameObjectIfNecessary();

			_texture = CreateTexture(sourceCamera, cameraPosition, _blurShader, _blurIterations, _blurSpread);

			_target.texture = _texture;

			StopCoroutines();
			_currentCoroutine = AppearCoroutine();
			StartCoroutine(_currentCoroutine);

			// Any earlier main screen lock is dropped before a new one may be taken, so at most
			// one is held.
			LockRequest.UnlockReference(ref _mainScreenHideRequest);
			if (Main.Instance.ScreenManager.IsCurrentScreen<MainScreen>())
			{
				_mainScreenHideRequest = Main.Instance.ScreenManager.GetScreen<MainScreen>().TemporaryHide();
			}
		}

		private void EnableGameObjectIfNecessary()
		{
			if (!_target.gameObject.activeSelf)
			{
				// An inactive target starts fully transparent so the fade begins at 0; an active
				// one keeps its alpha, so a repeated Show fades up from there.
				_target.color = new Color(_target.color.r, _target.color.g, _target.color.b, 0f);
				_target.gameObject.SetActive(true);
			}
		}

		private void StopCoroutines()
		{
			if (_currentCoroutine != null)
			{
				StopCoroutine(_currentCoroutine);
				_currentCoroutine = null;
			}
		}

		public void Hide()
		{
			Hide(false);
		}

		public void HideImmediately()
		{
			Hide(true);
		}

		private void Hide(bool immediately)
		{
			// Locks are released even when _target is already inactive, and in that case nothing
			// else happens.
			LockRequest.UnlockReference(ref _cameraHideRequest);
			LockRequest.UnlockReference(ref _mainScreenHideRequest);

			if (!_target.gameObject.activeInHierarchy)
			{
				return;
			}

			// Stopping a running fade-in here means its camera lock is never requested.
			StopCoroutines();
			if (immediately)
			{
				CompleteHide();
			}
			else
			{
				_currentCoroutine = HideCoroutine();
				StartCoroutine(_currentCoroutine);
			}
		}

		private static RenderTexture CreateTexture(Camera sourceCamera, Vector3 cameraPosition, Shader blurShader, int blurIterations, float blurSpread)
		{
			// Copy current camera to make sure that all can be already set when textures will be copied from it.
			GameObject blurTextureCameraGO = new GameObject("BlurredBackgroundCamera");

			Camera blurTextureCamera = blurTextureCameraGO.AddComponent<Camera>();
			// Copy settings from source camera
			blurTextureCamera.CopyFrom(sourceCamera);
			// Disabled so it draws only through the explicit Render call below, not every frame.
			blurTextureCamera.enabled = false;

			// RenderTexture.active is saved here and restored after the render.
			RenderTexture prevTextureValue = RenderTexture.active;

			int cullingMask;

			// For the main camera while a Game exists, culling starts from the navigator's default
			// mask rather than the camera's current one.
			if (Game.Instance != null && sourceCamera == Camera.main)
			{
				cullingMask = Game.Instance.CameraNavigator.GetDefaultCullingMask();
			}
			else
			{
				cullingMask = blurTextureCamera.cullingMask;
			}


			// For example, a 1920x1080 screen gives a 960x540 texture; CeilToInt rounds odd sizes
			// up, and 16 is the depth buffer bit count.
			RenderTexture blurTextureSource = new RenderTexture(
				Mathf.CeilToInt(Screen.width * TextureSizeCoefficient),
				Mathf.CeilToInt(Screen.height * TextureSizeCoefficient),
				16
				)
			{
				autoGenerateMips = false,
				antiAliasing = 1
			};

			// The blur is a component on the temporary camera, configured from the serialized
			// fields before Render.
			BlurModified blur = blurTextureCameraGO.AddComponent<BlurModified>();
			blur.SmallTextureDivider = 2;
			blur.blurShader = blurShader;
			blur.iterations = blurIterations;
			blur.blurSpread = blurSpread;

			RenderTexture.active = blurTextureSource;
			blurTextureCamera.targetTexture = blurTextureSource;

			blurTextureCamera.transform.position = cameraPosition;

			int cullingMaskMask;
			if (sourceCamera == Camera.main)
			{
				cullingMaskMask = LayerMask.GetMask(LayersHelper.LayerCharacters, LayersHelper.LayerLocationUi, LayersHelper.Map3d);
			}
			else
			{
				cullingMaskMask = LayerMask.GetMask(LayersHelper.LayerCharacters, LayersHelper.LayerLocationUi);
			}

			// Removes the Characters and LocationUi layers from the snapshot, and Map3d as well
			// for the main camera.
			blurTextureCamera.cullingMask = cullingMask & ~cullingMaskMask;

			blurTextureCamera.Render();

			RenderTexture.active = prevTextureValue;
			blurTextureCamera.targetTexture = null;

			// The texture outlives the camera; it stays with this component until ClearTexture
			// destroys it.
			Destroy(blurTextureCameraGO);

			return blurTextureSource;
		}

		private IEnumerator AppearCoroutine()
		{
			// Waits one frame before the first alpha step.
			yield return null;

			while (_target.color.a < 1)
			{
				float alpha = _target.color.a + Time.deltaTime * AppearSpeed;
				_target.color = new Color(_target.color.r, _target.color.g, _target.color.b, Mathf.Min(1f, alpha));

				yield return null;
			}

			// Reached only when the fade-in completes; a Hide during the fade stops this coroutine
			// first.
			LockRequest.UnlockReference(ref _cameraHideRequest);
			if (Game.Instance != null)
			{
				_cameraHideRequest = Game.Instance.CameraNavigator.HideLocationForPerformance();
			}

			_currentCoroutine = null;
		}

		private IEnumerator HideCoroutine()
		{
			yield return null;

			// Fades from the current alpha, so hiding mid-appear is shorter than a full fade.
			while (_target.color.a > 0)
			{
				float alpha = _target.color.a - Time.deltaTime * AppearSpeed;
				_target.color = new Color(_target.color.r, _target.color.g, _target.color.b, Mathf.Max(0f, alpha));

				yield return null;
			}

			CompleteHide();
		}

		private void CompleteHide()
		{
			_target.gameObject.SetActive(false);

			ClearTexture();

			_currentCoroutine = null;
		}

		/// <summary>
		/// Also called from OnDestroy, where _target may already be destroyed, hence the null
		/// checks; the sibling index is reset even without a texture.
		/// </summary>
		private void ClearTexture()
		{
			if (_texture != null)
			{
				if (_target != null)
				{
					_target.texture = null;
				}

				Destroy(_texture);
				_texture = null;
			}

			if (_target != null)
			{
				_target.transform.SetSiblingIndex(_originalSiblingIndex);
			}
		}

        /// <summary>
        /// Undone by ClearTexture, which puts _target back at its Awake index.
        /// </summary>
        public void SetAsFirstSibling()
        {
	        _target.transform.SetAsFirstSibling();
        }
    }
}
