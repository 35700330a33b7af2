/*
 * Shows an OfferUnitMessage with its header, text and a header image that loads behind a throbber.
 * It also shows a button that finds the offer's unit on the map. The button is hidden once the
 * unit is gone. OnShowUnit checks again before using the unit, then points an arrow at it, moves
 * the camera toward it and closes the open dialogs.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.News.CustomNews {
    public class ShowUnitNewsMessageContent : CustomNewsMessageContent<OfferUnitMessage> {
        [SerializeField]
        private Text _headerText;

        [SerializeField]
        private Text _description;

        [SerializeField]
        private Button _claimButton;

        [SerializeField]
        private Image _headerImage;

        [SerializeField]
        private GameObject _imageThrobber;

        private RawIconLoader _iconLoader;

        protected override void RefreshContent() {
        	gameObject.SetActive(true);
            _headerText.text = Message.LocalizedHeader;
            _description.text = Message.LocalizedText;
            // Unit state is read only at refresh, so the button can still be visible after the
            // unit disappears.
            _claimButton.gameObject.SetActive(!Message.UnitIsGone());
           
            _imageThrobber.SetActive(true);
            _headerImage.gameObject.SetActive(false);

            GetIconLoader()
                .Load(_headerImage, OnHeaderImageLoaded, Message.Image);
        }

        public void OnShowUnit() {
            // Checked again at click time because GetUnit returns null for a missing unit and the
            // next lines dereference it.
            if (Message.UnitIsGone()) {
                return;
            }
            var unit = Message.GetUnit();
            NavigationUtils.ShowArrowOnUnit(unit);
            Game.Instance.CameraNavigator.TweenTo(unit.transform.position, 4f);
            Main.Instance.GuiManager.CloseActiveDialogs();
        }

        private void OnHeaderImageLoaded() {
            _imageThrobber.SetActive(false);
            _headerImage.gameObject.SetActive(true);
        }

        private RawIconLoader GetIconLoader() {
            return _iconLoader ?? (_iconLoader = gameObject.AddComponent<RawIconLoader>());
        }
    }
}
