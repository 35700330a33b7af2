/*
 * Shows one news entry. The title and description are localized, then the image loads while a
 * throbber shows until the load callback swaps them.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.Settings;
using Sh.ResourceLoading.Icons;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class LongNewsItem : MonoBehaviour
    {
        [SerializeField]
        private Image _image;

        [SerializeField]
        private Text _title;

        [SerializeField]
        private GameObject _throbber;

        [SerializeField]
        private Text _description;

        [SerializeField]
        private GameObject _imageContainer;

        private RawIconLoader _iconLoader;

        private Sh.Settings.News _data;

        public void SetData(Sh.Settings.News data)
        {
            _data = data;
            Refresh();
        }

        private void Refresh()
        {
            _title.text = Localization.Get(_data.Title);
            _description.text = Localization.Get(_data.Description);
            // The old image is hidden before each load, so a reused item does not show a stale
            // picture. OnHeaderImageLoaded reverses this.
            _throbber.SetActive(true);
            _image.gameObject.SetActive(false);
            GetIconLoader().Load(_image, OnHeaderImageLoaded, _data.Image);
        }

        private void OnHeaderImageLoaded()
        {
            _image.gameObject.SetActive(true);
            _throbber.SetActive(false);
        }

        private RawIconLoader GetIconLoader()
        {
            // The loader component is added on first use only, and later calls reuse that same
            // component.
            return _iconLoader ?? (_iconLoader = gameObject.AddComponent<RawIconLoader>());
        }
    }
}
