/*
 * Reward slot for a castle customization item. Init looks up the item info by category and item id
 * and loads its icon. A click opens the customization info dialog for the stored reward.
 */
using Sh.ResourceLoading.Icons;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using Graphic = UnityEngine.UI.Graphic;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    public class CastleCustomizeRewardSlot : BaseRewardSlot
    {
        [SerializeField] private Image _icon;
        [SerializeField] private Image _iconBack;

        private CastleCustomizeReward _reward;

        public void Init(CastleCustomizeReward reward)
        {
            _reward = reward;
            CustomizeCastleItemInfo info = DataHelper.CastleCustomize.GetCategoryItem(_reward.Item.CategoryType, _reward.Item.ItemId);
            LoadIcon(info);
        }

        private void LoadIcon(CustomizeCastleItemInfo customize)
        {
            // The icon is stretched to fill its parent with zero offsets, so the loaded image
            // covers the whole slot.
            _icon.rectTransform.anchorMin = Vector2.zero;
            _icon.rectTransform.anchorMax = Vector2.one;
            _icon.rectTransform.offsetMin = _icon.rectTransform.offsetMax = Vector2.zero;


            // Both images are reset to white and hidden before any early return, so a slot that
            // was used before never keeps an old tint or visibility.
            _iconBack.color = Color.white;
            _icon.color = Color.white;
            _iconBack.enabled = false;
            _icon.enabled = false;
            // With no icon name, both images stay hidden and nothing is loaded.
            if (string.IsNullOrEmpty(customize.IconName))
            {
                return;
            }
            // The loader is fetched through GetOrCreate on the icon object rather than added on
            // each call.
            RawIconLoader loader = RawIconLoader.GetOrCreate(_icon.gameObject);

            loader.Load(_icon, () =>
            {
                // The icon is shown, keeping its aspect ratio, only from the load callback.
                _icon.preserveAspect = true;
                _icon.enabled = true;
            }, customize.IconName);
        }

        protected override void HandleClick()
        {
            Main.Instance.GuiManager.ShowDialog<CustomizeCastleInfoDialog>().Init(_reward);
        }

        public override void SetNameVisible(bool visible)
        {
        }
    }
}
