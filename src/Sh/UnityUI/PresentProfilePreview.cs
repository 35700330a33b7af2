/*
 * Carousel item showing a present's icon preview. Init stores the presenter and lets it fill the
 * preview through SetIcon and SetGlowVisible, and a click asks the presenter to open the present's
 * description.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class PresentProfilePreview : CarouselItem<IPresentPresenter>, IPresentProfilePreview
    {
        [SerializeField] private Image _iconImage;
        [SerializeField] private GameObject _throbber;
        [SerializeField] private GameObject _glow;
        [SerializeField] private Button _button;
        
        [SerializeField] private Text _newPresentLabel;
        
        public override IPresentPresenter Data { get; protected set; }
        
        public override void Init(IPresentPresenter data)
        {
            Data = data;
            data.PrepareProfilePreview(this);
        }
        
        /// <summary>
        /// Keeps Data and the loaded icon as they are.
        /// </summary>
        public override void Clear()
        {
        }
        
        #region MonoBehaviour__

        /// <summary>
        /// Starts in the loading state with no glow. The click listener is added once here, so
        /// calling Init again does not stack listeners.
        /// </summary>
        protected void Awake()
        {
            _iconImage.enabled = false;
            _throbber.SetActive(true);
            _glow.SetActive(false);
            
            _newPresentLabel.text = Localization.Get("LID.Present.New");
            
            _button.onClick.AddListener(OnClick);
        }
        #endregion

        #region IPresentProfilePreview__
        /// <summary>
        /// Returns to the loading state on each call, so replacing the icon shows the throbber
        /// until the new one arrives.
        /// </summary>
        public void SetIcon(string iconName)
        {
            _iconImage.enabled = false;
            _throbber.SetActive(true);
            
            RawIconLoader.Load(_iconImage, iconName, () => {
                _iconImage.enabled = true;
                _throbber.SetActive(false);
            });
        }
        
        public void SetGlowVisible(bool visible)
        {
            _glow.SetActive(visible);
        }
        #endregion

        /// <summary>
        /// Clicks before Init are ignored because Data is still null.
        /// </summary>
        private void OnClick()
        {
            if (Data != null) {
                Data.HandleOpenPresentDescription();
            }
        }
    }
}
