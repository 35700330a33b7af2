using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Craft
{
    /// <summary>
    /// The button of one rarity of craft elements: coloured by its rarity, greyed out when the
    /// rarity can't be chosen, with a lock and a check mark; a click reports the rarity.
    /// </summary>
    public class SelectCraftElement : MonoBehaviour
    {
        public delegate void OnClickDelegate(Rarity rarity);

        /// <summary>
        /// The flash scale of the small buttons in the craft dialog.
        /// </summary>
        public const float SmallFlashScale = 0.6f;

        [SerializeField] private Image _background;
        [SerializeField] private GameObject _lock;
        [SerializeField] private GameObject _check;

        private Rarity _rarity;
        private bool _available;
        private OnClickDelegate _onClick;

        public void Init(Rarity rarity, bool available, OnClickDelegate onClick, float flashScale = 1f)
        {
            _rarity = rarity;
            _available = available;
            _onClick = onClick;
            gameObject.SetActive(true);
            if (_background != null)
            {
                var options = SlotVisualOptions.Default
                    .OverrideBackgroundType(SlotColorType.Reward)
                    .SetBackResource(SlotBackResource.Convex)
                    .SetFlashScale(flashScale);
                SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background), options, rarity);
            }
            Desaturation.SetDesaturated(gameObject, !available);
            SetLocked(false);
            SetChecked(false);
        }

        public Rarity GetRarity()
        {
            return _rarity;
        }

        public void SetLocked(bool locked)
        {
            if (_lock != null)
                _lock.SetActive(locked);
        }

        public void SetChecked(bool isChecked)
        {
            if (_check != null)
                _check.SetActive(isChecked);
        }

        public void OnClick()
        {
            if (_available && _onClick != null)
                _onClick(_rarity);
        }
    }
}
