/*
 * Shows a resource in a chat item: a generic resource icon created under the holder, a label whose
 * text depends on the resource kind and is colored by rarity, and an info button. Only gem scrolls
 * and gem dust get an active info button. That button opens the gem item dialog for the stored
 * resource.
 */
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.Settings;
using Sh.UI;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ChatCarouselResourcesView : MonoBehaviour
    {
        [SerializeField] private RectTransform _genericResourceViewHolder;
        [SerializeField] private Text _label;
        [SerializeField] private GameObject _infoButton;
        [SerializeField] private MultiImageButton _infoClickBigButton;

        private ResourceGenericView _genericResourceView;
        private ResourceType _resourceType;
        private int _count;

        public void Init(ResourceType resourceType, int count)
        {
            _resourceType = resourceType;
            _count = count;

            // The icon view is created on the first Init and then reused, so initializing the item
            // again for a new resource adds no second view.
            if (_genericResourceView == null)
            {
                _genericResourceView =
                    Main.Instance.SpriteStorages.ResourceIcons.InsttantiateResourceGenericView(
                        _genericResourceViewHolder);
                _genericResourceView.GetComponent<RectTransform>().SetAnchorsToFullRect();
            }

            _genericResourceView.Init(resourceType);
            // Gem scrolls show their rarity text and gem dust shows its resource name, both
            // localized. Any other resource shows its count.
            if (resourceType.IsGemScroll())
            {
                _label.text = Localization.Get(GemScrollInfoView.GetGemScrollRarityText(resourceType));
            }
            else if (resourceType.IsGemDust())
            {
                var resDescription = DataHelper.GetResourceDescription(resourceType);
                _label.text =
                    Localization.Get(resDescription.Name);
            }
            else
            {
                _label.text = count.FormatInt();
            }

            var rarity = DataHelper.GetResourceRarity(resourceType);
            // Resources without a rarity get white text.
            _label.color = rarity.HasValue ? RarityColors.TextOnDarkBg[rarity.Value] : Color.white;

            bool isInteractable = resourceType.IsGemScroll() || resourceType.IsGemDust();
            _infoButton.SetActive(isInteractable);
            _infoClickBigButton.enabled = isInteractable;
        }

        public void OnInfoClicked()
        {
            if (_resourceType.IsGemScroll())
            {
                var dialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
                // The dialog shows a quantity of 1, not the stored count. Its share button is
                // disabled after the dialog is centered.
                dialog.Init(new Dialogs.Gemstones.GemScrollData(_resourceType, 1),
                    Dialogs.ShareToChat.ShareToChatDialogButtons.All);
                dialog.ShowOnCenter();
                dialog.DisableShareButton();
            }
            else if (_resourceType.IsGemDust())
            {
                var dialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
                dialog.Init(new Dialogs.Gemstones.GemDustData(_resourceType, 1),
                    Dialogs.ShareToChat.ShareToChatDialogButtons.All);
                dialog.ShowOnCenter();
                dialog.DisableShareButton();
            }
        }
    }
}
