/*
 * Greys out a UI hierarchy and restores it. Awake records the material of each child Image and
 * RawImage, the colour of each Text and the effect colour of each Outline, including inactive
 * children, and greys them out if the component is active. Activate swaps in the shared desaturate
 * material and desaturates the colours, while Deactivate puts the recorded values back, as
 * destroying the component also does. SetDesaturated is the usual entry point: it adds the
 * component to turn grey on, or toggles an existing one.
 */
using System.Collections.Generic;
using Sh.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class Desaturation : MonoBehaviour
    {
        /// <summary>
        /// Defaults to true, so a component added at runtime by SetDesaturated greys out its object
        /// immediately in Awake.
        /// </summary>
        [SerializeField]
        private bool _isActive = true;

        /// <summary>
        /// Originals are captured once in Awake, so children created later are not tracked and keep
        /// their look.
        /// </summary>
        private readonly Dictionary<Image, Material> _images = new Dictionary<Image, Material>();
        private readonly Dictionary<RawImage, Material> _rawImages = new Dictionary<RawImage, Material>();
        private readonly Dictionary<Text, Color> _texts = new Dictionary<Text, Color>();
        private readonly Dictionary<Outline, Color> _outlines = new Dictionary<Outline, Color>();

        /// <summary>
        /// Switches an existing component at runtime; the recorded originals stay untouched, so
        /// turning it off again restores them.
        /// </summary>
        public void SetDesaturate(bool isActive)
        {
            _isActive = isActive;

            if (_isActive)
                Activate();
            else
                Deactivate();
        }

        public static void SetDesaturated(GameObject obj, bool value)
        {
            if (obj == null)
                return;

            Desaturation desaturation = obj.GetComponent<Desaturation>();
            // Adding the component is enough to switch grey on, because its Awake sees _isActive
            // as true. Turning grey off never adds a component.
            if (value)
                if (desaturation == null)
                    obj.AddComponent<Desaturation>();
                else
                    desaturation.SetDesaturate(true);
            else
                if (desaturation != null)
                    desaturation.SetDesaturate(false);
        }

        private void Awake()
        {
            var behaviours = GetComponentsInChildren<UIBehaviour>(true);

            foreach (var behaviour in behaviours)
            {
                // Types are checked in the order Image, Text, Outline, RawImage, and each
                // behaviour is stored in at most one dictionary.
                var image = behaviour as Image;
                if (image != null)
                {
                    _images.Add(image, image.material);
                    continue;
                }

                var text = behaviour as Text;
                if (text != null)
                {
                    _texts.Add(text, text.color);
                    continue;
                }

                var outline = behaviour as Outline;
                if (outline != null)
                {
                    _outlines.Add(outline, outline.effectColor);
                    continue;
                }

                var rawImage = behaviour as RawImage;
                if (rawImage != null)
                    _rawImages.Add(rawImage, rawImage.material);
            }

            if (_isActive)
                Activate();
        }

        private void OnDestroy()
        {
            // Restoring on destroy means that removing the component returns the hierarchy to its
            // recorded look.
            Deactivate();
        }

        private void Activate()
        {
            foreach (var image in _images)
            {
                // A tracked component destroyed since Awake compares equal to null under Unity's
                // equality and is skipped with a warning instead of throwing.
                if (image.Key == null)
                {
                    Sh.Utils.Log.Logger.WarningFormat("Desaturation.Activate image is null {0}",name);
                    continue;
                }

                image.Key.material = Main.Instance.MaterialsCollection.DesaturateMaterial;
            }

            foreach (var text in _texts)
            {
                if (text.Key == null)
                {
                    Sh.Utils.Log.Logger.WarningFormat("Desaturation.Activate text is null {0}",name);
                    continue;
                }
                // DesaturateColor is applied to the current colour rather than the stored
                // original, while Deactivate always writes back the stored original.
                text.Key.color = text.Key.color.DesaturateColor();
            }

            foreach (var outline in _outlines)
            {
                if (outline.Key == null)
                {
                    Sh.Utils.Log.Logger.WarningFormat("Desaturation.Activate outline is null {0}",name);
                    continue;
                }
                outline.Key.effectColor = outline.Key.effectColor.DesaturateColor();
            }

            foreach (var rawImage in _rawImages)
            {
                if (rawImage.Key == null)
                {
                    Sh.Utils.Log.Logger.WarningFormat("Desaturation.Activate raw image is null {0}",name);
                    continue;
                }

                rawImage.Key.material = Main.Instance.MaterialsCollection.DesaturateMaterial;
            }
        }

        private void Deactivate()
        {
            foreach (var image in _images) {
                if (image.Key == null)
                {
                    Sh.Utils.Log.Logger.WarningFormat("Desaturation.Deactivate image is null {0}",name);
                    continue;
                }
                image.Key.material = image.Value;
            }


            foreach (var text in _texts)
            {
                if (text.Key == null)
                {
                    Sh.Utils.Log.Logger.WarningFormat("Desaturation.Deactivate text is null {0}",name);
                    continue;
                }
                text.Key.color = text.Value;
            }

            foreach (var outline in _outlines)
            {
                if (outline.Key == null)
                {
                    Sh.Utils.Log.Logger.WarningFormat("Desaturation.Deactivate outline is null {0}",name);
                    continue;
                }
                outline.Key.effectColor = outline.Value;
            }

            foreach (var rawImage in _rawImages)
            {
                if (rawImage.Key == null)
                {
                    Sh.Utils.Log.Logger.WarningFormat("Desaturation.Deactivate raw image is null {0}",name);
                    continue;
                }

                rawImage.Key.material = rawImage.Value;
            }
        }

        /// <summary>
        /// Delegates to SetDesaturated, so true greys the object out and false restores it.
        /// </summary>
        public static void SetEnabled(GameObject obj, bool value)
        {
            SetDesaturated(obj, value);
        }
    }
}
