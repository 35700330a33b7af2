/*
 * A MonoBehaviour that hides its Image, shows the optional throbber, and asks the RawIconLoader on
 * the image's GameObject to load the named icon. The completion callback shows the image, hides
 * the throbber and raises OnIconLoad. Loading runs from Start unless _loadOnStart is cleared;
 * callers then set the name and call LoadIcon themselves.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.ResourceLoading.Icons
{
    [RequireComponent(typeof (RawIconLoader))]
    public class IconLoader : MonoBehaviour
    {
        [SerializeField]
        private string _iconName;

        [SerializeField]
        private Image _icon;

        [SerializeField]
        private GameObject _throbber;

        [SerializeField]
        private bool _loadOnStart = true;

        private RawIconLoader _rawIconLoader;

        private RawIconLoader RawIconLoader
        {
            get { return _rawIconLoader ?? (_rawIconLoader = GetComponent<RawIconLoader>()); }
        }

        public event System.Action<Image> OnIconLoad;

        private void Start()
        {
            if (_loadOnStart)
            {
                LoadIcon();
            }
        }

        /// <summary>
        /// Only stores the name; nothing loads until LoadIcon is called.
        /// </summary>
        public void SetIconName(string iconName)
        {
            _iconName = iconName;
        }

        public void LoadIcon()
        {
            _icon.gameObject.SetActive(false);

            if (_throbber != null)
            {
                _throbber.SetActive(true);
            }

            // If the completion callback never runs, the image stays hidden and the throbber stays
            // visible.
            RawIconLoader.GetOrCreate(_icon.gameObject).Load(_icon, () =>
            {
                _icon.gameObject.SetActive(true);

                if (_throbber != null)
                {
                    _throbber.SetActive(false);
                }

                if (OnIconLoad != null)
                {
                    OnIconLoad(_icon);
                }
            }, _iconName);
        }
    }
}
