/*
 * Renders one defence subtype's 3D model into a RawImage. The first Render creates a
 * RenderTexture, and each Render replaces the model, built by a factory with UI placement, and
 * points the model's own child camera at that texture. The camera's culling mask and the model's
 * whole hierarchy use the RenderToUI layer, so the camera draws only that layer. OnDestroy
 * releases the camera's target, the texture and the model.
 */
using Sh.Utils.Log;
using Sh.Defence;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Defence
{
    public class DefenceUIModelRenderer : MonoBehaviour
    {
        /// <summary>
        /// Depth buffer bit count for the render texture.
        /// </summary>
        private const int ZBufferBits = 16;

        [SerializeField] private RawImage _target;

        private RenderTexture _texture;
        private LocationDefenceObjectFactory _objectsFactory;

        private IDefenceSubtypeRecord _defenceRecord;
        private ILocationDefenceObject _currentDefenceObject;
        private Camera _renderCamera;

        protected void Awake()
        {
            _objectsFactory = new LocationDefenceObjectFactory(LocationDefenceObject.PlacementType.UI);
        }

        public void Render(IDefenceSubtypeRecord record)
        {
            _defenceRecord = record;

            // Created once and reused, so its size comes from the first call: the target rect in
            // canvas pixels times 1.2, rounded up, e.g. 200x150 at scale factor 2 gives 480x360.
            if (_texture == null)
            {
                Rect rect = _target.rectTransform.rect;
                int width = Mathf.CeilToInt(_target.canvas.scaleFactor * rect.width * 1.2f);
                int height = Mathf.CeilToInt(_target.canvas.scaleFactor * rect.height * 1.2f);

                _texture = new RenderTexture(width, height, ZBufferBits);
                _texture.autoGenerateMips = false;
                _texture.antiAliasing = 1;
                _target.texture = _texture;
            }

            _target.gameObject.SetActive(true);

            // Only one model exists at a time; the previous one is destroyed before the next is
            // built.
            if (_currentDefenceObject != null)
            {
                _currentDefenceObject.Destroy();
            }

            _currentDefenceObject = _objectsFactory.CreateForRecord(_defenceRecord);
            _renderCamera = _currentDefenceObject.gameObject.GetComponentInChildren<Camera>();            
            // A model with no camera cannot render into the texture, so it is logged and destroyed
            // while the RawImage stays active.
            if (_renderCamera == null)
            {
                Logger.Error("DefenceUIModelRenderer.Render no camera in object " + record.Data.Name);
                _currentDefenceObject.Destroy();
                _currentDefenceObject = null;
                return;
            }
            _currentDefenceObject.gameObject.name = "RenderToUI_" + _currentDefenceObject.gameObject.name;
            _renderCamera.targetTexture = _texture;
            _renderCamera.clearFlags = CameraClearFlags.SolidColor;
            _renderCamera.cullingMask = LayerMask.GetMask(LayersHelper.LayerRenderToUI);
            // The layer is set recursively so every child object matches the camera's culling
            // mask.
            LayersHelper.SetLayerRecursively(LayerMask.NameToLayer(LayersHelper.LayerRenderToUI), _currentDefenceObject.gameObject);
        }

        /// <summary>
        /// Only hides the image; the model and texture remain until the next Render or destruction.
        /// </summary>
        public void Hide()
        {
            _target.gameObject.SetActive(false);
        }

        protected void OnDestroy()
        {
            // Detaches the texture from the camera before the texture itself is destroyed.
            if (_renderCamera != null)
            {
                _renderCamera.targetTexture = null;
                _renderCamera = null;
            }

            if (_texture != null)
            {
                Destroy(_texture);
                _texture = null;
            }

            if (_currentDefenceObject != null)
            {
                _currentDefenceObject.Destroy();
                _currentDefenceObject = null;
            }
        }
    }
}
