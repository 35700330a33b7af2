/*
 * Fills a maintenance entry with a caption, a description and an asynchronously loaded icon, then
 * forwards clicks to a stored action. Init has to run before OnClick, because OnClick invokes the
 * action with no null check. The icon and shadow stay hidden until the loader's callback fires.
 */
namespace Sh.UnityUI.Maintenance
{
    using System;
    using UnityEngine;
    using UnityEngine.UI;
    using Utils;

    public class MaintenanceGameElement : MonoBehaviour
    {
        [SerializeField]
        private Text _caption;
        [SerializeField]
        private Text _description;
        [SerializeField]
        private Image _icon;
        [SerializeField]
        private GameObject _shadow;
        private Action _onClick;

        public void Init(string label, string description, string iconName, Action onClick)
        {
            // Hidden first, so a missing or slow icon never shows an empty image; the callback
            // reveals both.
            _icon.gameObject.SetActive(false);
            this._shadow.SetActive(false);
            var iconLoader = this.GetIconLoader();
            iconLoader.Load(this._icon, () =>
            {
                _icon.gameObject.SetActive(true);
                this._shadow.gameObject.SetActive(true);
            }, iconName);
            this._onClick = onClick;
            _caption.text = label;
            _description.text = description;
        }

        public void OnClick()
        {
            _onClick();
        }

        private ResourceLoading.Icons.RawIconLoader GetIconLoader()
        {
            // Reuses an existing loader component, or adds one on first use.
            return GetComponent<ResourceLoading.Icons.RawIconLoader>() ??
                   gameObject.AddComponent<ResourceLoading.Icons.RawIconLoader>();
        }
    }
}
