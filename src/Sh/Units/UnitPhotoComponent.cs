/*
 * Puts a unit's photo into a RawImage and ties the photo's lifetime to that image. Each static
 * Apply overload asks the shared UnitsPhotoContainer for a photo of the given unit source, then
 * finds or adds the component tracking that image and calls Init. Init releases any earlier photo,
 * records the image's pivot, size and local position, and applies the new photo. Release, which
 * also runs on destroy, gives the photo back and restores those recorded values.
 */
using Sh.Battle;
using Sh.ServerInteraction;
using Sh.Units.Photo;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.Units
{
    public class UnitPhotoComponent : MonoBehaviour
    {
        private IUnitPhotoResult _photo;
        private RawImage _image;
        private ImagePosition _defaultImagePosition;

        public static void Apply(RawImage image, Unit unit)
        {
            Apply(image, unit, UnitPhotoSettings.Default);
        }

        public static void Apply(RawImage image, Unit unit, UnitPhotoSettings settings)
        {
            FindOrCreateUnitPhotoComponent(image).Init(image, UnitsPhotoContainer.Instance.Get(unit, settings));
        }

        public static void Apply(RawImage image, UnitEntry unitEntry)
        {
            FindOrCreateUnitPhotoComponent(image).Init(image, UnitsPhotoContainer.Instance.Get(unitEntry, UnitPhotoSettings.Default));
        }

        public static void Apply(RawImage image, UnitViewEntry unitViewEntry)
        {
            FindOrCreateUnitPhotoComponent(image).Init(image, UnitsPhotoContainer.Instance.Get(unitViewEntry, UnitPhotoSettings.Default));
        }

        public static void Apply(RawImage image, Battle.BattleUnit battleUnit, UnitPhotoSettings settings)
        {
            FindOrCreateUnitPhotoComponent(image).Init(image, UnitsPhotoContainer.Instance.Get(battleUnit, settings));
        }

        public static void Apply(RawImage image, ServerInteraction.BattleObject battleObject, UnitPhotoSettings settings)
        {
            FindOrCreateUnitPhotoComponent(image).Init(image, UnitsPhotoContainer.Instance.Get(battleObject, settings));
        }

        public static void Apply(RawImage image, ServerInteraction.BattleUnit battleUnit, UnitPhotoSettings settings)
        {
            FindOrCreateUnitPhotoComponent(image).Init(image, UnitsPhotoContainer.Instance.Get(battleUnit, settings));
        }

        /// <summary>
        /// Matches on the stored image rather than taking the first component, because a freshly
        /// added component has no image yet and only becomes a match after its Init.
        /// </summary>
        private static UnitPhotoComponent FindOrCreateUnitPhotoComponent(RawImage image)
        {
            var components = image.gameObject.GetComponents<UnitPhotoComponent>();
            for (int i = 0; i < components.Length; i++)
            {
                if (components[i]._image == image)
                {
                    return components[i];
                }
            }
            return image.gameObject.AddComponent<UnitPhotoComponent>();
        }

        private void Init(RawImage image, IUnitPhotoResult photo)
        {
            // Release runs before the layout is saved, so the restore uses the values recorded for
            // the previous photo, and the save below then captures the image's restored layout.
            Release();
            _image = image;
            SaveImagePosition();
            _photo = photo;
            _photo.ApplyTo(image);
        }

        protected void OnDestroy()
        {
            Release();
        }

        /// <summary>
        /// Restores the layout even when no photo is held; before the first Init the image is null,
        /// so nothing changes.
        /// </summary>
        private void Release()
        {
            if (_photo != null)
            {
                _photo.Release();
                _photo = null;
            }
            RestoreImagePosition();
        }

        private void RestoreImagePosition()
        {
            if (_image != null)
            {
                _image.rectTransform.pivot = _defaultImagePosition.Pivot;
                _image.rectTransform.sizeDelta = _defaultImagePosition.SizeDelta;
                _image.transform.localPosition = _defaultImagePosition.LocalPosition;
            }
        }

        private void SaveImagePosition()
        {
            if (_image != null)
            {
                _defaultImagePosition.LocalPosition = _image.transform.localPosition;
                _defaultImagePosition.Pivot = _image.rectTransform.pivot;
                _defaultImagePosition.SizeDelta = _image.rectTransform.sizeDelta;
            }
        }

        /// <summary>
        /// Pivot is kept as a Vector3 and converted back to a Vector2 on restore, which drops the z
        /// component.
        /// </summary>
        private struct ImagePosition
        {
            public Vector3 LocalPosition;
            public Vector3 Pivot;
            public Vector2 SizeDelta;
        }
    }
}
