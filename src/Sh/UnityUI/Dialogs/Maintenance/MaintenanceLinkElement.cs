/*
 * Shows a clickable link with an icon that loads asynchronously. The icon and its shadow stay
 * hidden until the load callback runs, and the stored action runs on click.
 */
namespace Sh.UnityUI.Dialogs.Maintenance
{
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class MaintenanceLinkElement : MonoBehaviour
    {
        [SerializeField]
        private Image _icon;
        [SerializeField]
        private GameObject _shadow;
        private Action _onClick;

        public void Init(string iconName, Action onClick)
        {

            _icon.gameObject.SetActive(false);
            this._shadow.SetActive(false);
            // Reuses a RawIconLoader already on the object, or adds one, so repeated Init calls do
            // not stack loaders.
            var iconLoader = this.GetIconLoader();
            iconLoader.Load(this._icon, () =>
            {
                _icon.gameObject.SetActive(true);
                this._shadow.gameObject.SetActive(true);
            }, iconName);
            this._onClick = onClick;
        }

        private ResourceLoading.Icons.RawIconLoader GetIconLoader()
        {
            return GetComponent<ResourceLoading.Icons.RawIconLoader>() ??
                   gameObject.AddComponent<ResourceLoading.Icons.RawIconLoader>();
        }

        public void OnClick()
        {
            // Clicking before Init, or with a null action, does nothing.
            if (_onClick != null)
            {
                _onClick();
            }
        }
    }
}
