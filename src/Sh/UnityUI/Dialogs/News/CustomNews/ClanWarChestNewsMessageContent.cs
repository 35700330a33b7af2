/*
 * Draws a ClanWarChestNewsMessage: header, subheader, text and a header image loaded
 * asynchronously behind a throbber. It shows either the distribute button or the distributed label
 * depending on the live clan resource state. The button opens the clan wars screen.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class ClanWarChestNewsMessageContent : CustomNewsMessageContent<ClanWarChestNewsMessage>
    {
        [SerializeField] private Text _headerText;
        [SerializeField] private Text _subHeaderText;
        [SerializeField] private Text _description;
        [SerializeField] private Image _headerImage;
        [SerializeField] private GameObject _imageThrobber;
        [SerializeField] private GameObject _distributeRewardsButton;
        [SerializeField] private GameObject _rewardsDistributedText;

        /// <summary>
        /// Created on first use by GetIconLoader and reused for later refreshes.
        /// </summary>
        private RawIconLoader _iconLoader = null;

        protected override void RefreshContent()
        {
            gameObject.SetActive(true);

            _headerText.text = Message.LocalizedHeader;
            _subHeaderText.text = Message.LocalizedSubHeader;
            _description.text = Message.LocalizedText;

            //update image
            _imageThrobber.SetActive(true);
            // The image stays hidden behind the throbber until OnHeaderImageLoaded swaps them.
            _headerImage.gameObject.SetActive(false);
            GetIconLoader().Load(_headerImage, OnHeaderImageLoaded, Message.Image);

            // The state is queried twice; while it does not change between the calls, exactly one
            // of the button and the label is visible.
            _distributeRewardsButton.gameObject.SetActive(!Message.AllRewardsWasDistributed());
            _rewardsDistributedText.SetActive(Message.AllRewardsWasDistributed());
        }

        public void OnButtonClick()
        {
            Main.Instance.Session.ClanManager.ClanWars.TryOpenMainUi(true);
        }

        private void OnHeaderImageLoaded()
        {
            _imageThrobber.SetActive(false);
            _headerImage.gameObject.SetActive(true);
        }

        private RawIconLoader GetIconLoader()
        {
            return _iconLoader ?? (_iconLoader = gameObject.AddComponent<RawIconLoader>());
        }
    }
}
