/*
 * Renders an off-screen fake Unit wearing a given list of equipment visuals into a RenderTexture
 * shown by a RawImage. SelectGender is the only entry point. Its first call builds the unit, sizes
 * the texture and hands both to GameObjectToUIRenderer. Later calls only change the unit's sex and
 * re-skin it. The texture belongs to this component and is destroyed with it.
 */
using System.Collections.Generic;
using Sh.Animations;
using Sh.Settings;
using Sh.Storage;
using Sh.Units;
using Sh.Utils.Log;
using Sh.UnityUI.Defence;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class EquipmentViewUnitRenderer : MonoBehaviour
    {
        [SerializeField]
        private GameObjectToUIRenderer _unitPreviewRenderer;
        [SerializeField]
        private GameObjectToUIRenderer.RenderSettings _unitPreviewSettings;
        [SerializeField]
        private RawImage _unitPreviewRawImage;

        #region UI objects
        private Unit _fakeUnitPreview;
        #endregion

        private RenderTexture _unitPreviewRenderTexture;

        /// <summary>
        /// True until the unit, the texture and the renderer have been set up once.
        /// </summary>
        private bool _firstSelection = true;

        public void SelectGender(Sex sex, List<IEquipmentVisual> visual)
        {
            if (_firstSelection)
            {
                // The unit is created as female and then switched to male, so the setup always
                // ends after one sex-change refresh. If male is then requested, the call below
                // returns early.
                PrepareUnit(Sex.FEMALE, visual);
                PrepareUnit(Sex.MALE, visual); // For default
                PrepareRenderTexture();
                _unitPreviewRenderer.Init(_unitPreviewRenderTexture, _fakeUnitPreview.gameObject, _unitPreviewSettings);

                _firstSelection = false;
            }

            PrepareUnit(sex, visual);
        }

        protected void OnDestroy()
        {
            if (_unitPreviewRenderTexture != null)
            {
                Destroy(_unitPreviewRenderTexture);
                _unitPreviewRenderTexture = null;
            }
        }

        /// <summary>
        /// Creates the preview unit on first use; afterwards it only changes sex. Asking for the
        /// current sex is a no-op, so the skin is refreshed only on a real change.
        /// </summary>
        private void PrepareUnit(Sex sex, List<IEquipmentVisual> visual)
        {
            if (_fakeUnitPreview != null)
            {
                if (_fakeUnitPreview.Sex == sex)
                {
                    return;
                }

                _fakeUnitPreview.Sex = sex;
                _fakeUnitPreview.VisualController.RefreshSkinWithEquipmentView(visual);
            }
            else
            {
                GameObject unitPreview = new GameObject();
                unitPreview.name = "Unit (preview)";

                _fakeUnitPreview = unitPreview.AddComponent<Unit>();
                _fakeUnitPreview.Sex = sex;

                // Spawned at the spawn system's out point.
                _fakeUnitPreview.transform.position = SpawnSystem.GetOutPoint();
                _fakeUnitPreview.transform.localScale = Vector3.one;
                
                ISpineAnimation animation = _fakeUnitPreview.SkeletonAnimation;
                animation.SetDirection(AnimationDirection.RIGHT);
                animation.SetAnimation(AnimationData.IDLE_HEAD);
                
                Happiness happiness = DataHelper.GetHappiness();
                // Dresses the unit in the default equipment of the grade at index Count/2 - 1. For
                // example, 6 grades give index 2 and 5 grades give index 1.
                var defaultEquipments = happiness.ScaleGradesList[happiness.ScaleGradesList.Count / 2 - 1].DefaultEquipmentsList;
                foreach (var defaultEquipment in defaultEquipments)
                {
                    _fakeUnitPreview.GetDefaultEquipmentContainer().Add(defaultEquipment.EquipmentId, defaultEquipment.TierId);
                }
                
                _fakeUnitPreview.VisualController.RefreshSkinWithEquipmentView(visual);
            }
        }

        /// <summary>
        /// Creates the texture only once. Its size is the RawImage rect scaled by the canvas scale
        /// factor and rounded up, so 300x400 at a scale of 1.5 gives 450x600, with a 24-bit depth
        /// buffer.
        /// </summary>
        private void PrepareRenderTexture()
        {
            if (_unitPreviewRenderTexture != null)
            {
                return;
            }

            Rect rect = _unitPreviewRawImage.rectTransform.rect;
            int width = Mathf.CeilToInt(_unitPreviewRawImage.canvas.scaleFactor * rect.width);
            int height = Mathf.CeilToInt(_unitPreviewRawImage.canvas.scaleFactor * rect.height);
            _unitPreviewRenderTexture = new RenderTexture(width, height, 24);
            _unitPreviewRenderTexture.autoGenerateMips = false;
            _unitPreviewRenderTexture.antiAliasing = 1;
            _unitPreviewRawImage.texture = _unitPreviewRenderTexture;
        }
    }
}
