/*
 * One answer tile in the captcha dialog. It keeps the answer id, loads the equipment icon and
 * forwards clicks to a single handler set by SetUniqueClickHandler. Init randomises the tile's
 * look on every call: a background and border colour from a random rarity, a random horizontal
 * mirror of the icon, and a random noise colour and rotation. Checked switches the check mark and
 * the glow together with the stored flag.
 */
using System;
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.UI;
using Sh.Utils;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;
using Color = UnityEngine.Color;
using Random = UnityEngine.Random;

namespace Sh.UnityUI
{
    public class CaptchaSlot : MonoBehaviour
    {
        [SerializeField]
        private Image _borderImage;
        [SerializeField]
        private Image _backgroundImage;
        [SerializeField] 
        private Image _equipmentImage;
        [SerializeField] 
        private Image _legendaryGlowImage;
        [SerializeField] 
        private Image _checkMarkImage;
        [SerializeField] 
        private Image _noizeImage;


        private bool _checked;

        /// <summary>
        /// Noise tints picked uniformly for each tile; adding entries widens the choice with no
        /// other change.
        /// </summary>
        private static string[] noiseColors = new[]
        {
            "#fd9101",
            "#00a1ff",
            "#005bfe",
            "#fd4eef",
            "#00ffc4",
            "#19d800",
            "#fff000",
            "#f51416",
            "#9cff00",
            "#a800ff",
            "#ff5300",
            "#fc00ac"
        };

        /// <summary>
        /// Rarities used only to pick a background colour; their order has no effect because the
        /// pick is uniform.
        /// </summary>
        private static Rarity[] rarities = new[]
        {
            Rarity.COMMON,
            Rarity.EPIC,
            Rarity.LEGENDARY,
            Rarity.RARE,
            Rarity.UNCOMMON
        };
        
        public event Action<CaptchaSlot> CustomClickHandler;
        public int ID { get; private set; }

        public void Init(int id, string icon, string color)
        {
            ID = id;
            _backgroundImage.color = GetRandomColorBg();
            _borderImage.color = _backgroundImage.color;
            // Set through the property, so the check mark and glow are hidden as well.
            Checked = false;
            var loader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
            _equipmentImage.gameObject.SetActive(false);
            loader.Load(_equipmentImage, () =>
            {
                _equipmentImage.gameObject.SetActive(true);
            }, icon);

            // A non-empty colour tints the icon through the coloured-icon material; otherwise the
            // default material with white shows it untinted.
            if (color != null && color != String.Empty)
            {
                _equipmentImage.material = Main.Instance.MaterialsCollection.ColoredIconMaterial;
                _equipmentImage.color = color.HexToColor();
            }
            else
            {
                _equipmentImage.material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
                _equipmentImage.color = Color.white;
            }
            
            // Mirrors the icon about half the time by giving it a negative x scale.
            var flip = Random.Range(0, 1f) > 0.5f;
            _equipmentImage.transform.localScale = new Vector3(flip ? -1 : 1, 1, 1);
            
            // Integer Random.Range excludes its upper bound, so the index stays within 0..11.
            _noizeImage.color = noiseColors[(Random.Range(0, noiseColors.Length))].HexToColor();
            var rotation = Random.Range(0, 360);
            // Rotate adds to the current rotation, so a second Init on the same tile turns the
            // noise further instead of resetting it.
            _noizeImage.transform.Rotate(Vector3.forward * rotation);
        }

        private Color GetRandomColorBg()
        {
            var rarity = rarities[Random.Range(0, rarities.Length)];
            return RarityColors.InventoryItem[rarity];
        }

        public void SetUniqueClickHandler(Action<CaptchaSlot> clickHandler)
        {
            // Assignment replaces any earlier subscriber, so only one handler receives clicks.
            CustomClickHandler = clickHandler;
        }

        public void OnClick()
        {
            if (CustomClickHandler != null)
            {
                CustomClickHandler(this);
            }
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checkMarkImage.gameObject.SetActive(value);
                _legendaryGlowImage.gameObject.SetActive(value);
                _checked = value;
            }
        }
    }
}
