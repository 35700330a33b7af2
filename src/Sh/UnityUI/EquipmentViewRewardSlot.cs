/*
 * Shows an equipment view reward. Init looks up the view's tier and shows its icon. When the tier
 * has a skin color, the icon is tinted with it using the colored material; otherwise it uses the
 * default material and white. Clicking opens the equipment view info dialog with a one-unit
 * candidate and all share-to-chat buttons.
 */
using Sh.Settings;
using Sh.Storage;
using Sh.Utils;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.ShareToChat;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class EquipmentViewRewardSlot : BaseRewardSlot
    {
        [SerializeField] private Image _icon;

        private EquipmentView _equipmentView;
        
        public void Init(EquipmentView view)
        {
            _equipmentView = view;
            var tier = DataHelper.EquipmentData.GetEquipmentTier(view.TierId);
            
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(tier.Icon);

            if (!string.IsNullOrEmpty(tier.SkinColor))
            {
                Color color;
                ColorUtility.TryParseHtmlString("#" + tier.SkinColor, out color);
                _icon.color = color;
            }
            
            if (!string.IsNullOrEmpty(tier.SkinColor))
            {
                Color color;
                // A '#' is prepended for HTML color parsing; a failed parse falls back to white.
                color = ColorUtility.TryParseHtmlString("#" + tier.SkinColor, out color) ? color : Color.white;
                _icon.material = Main.Instance.MaterialsCollection.ColoredIconMaterial;
                _icon.color = color;
            }
            else
            {
                _icon.material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
                _icon.color = Color.white;
            }
        }

        protected override void HandleClick()
        {
            var dlg = Main.Instance.GuiManager.ShowDialog<EquipmentViewInfoDialog>();
            dlg.Init(StoredItemFactory.CreateEquipmentViewCandidate(_equipmentView, 1),
                true, false, ShareToChatDialogButtons.All);
        }

        protected override Rarity? RewardRarity
        {
            // On every read, the rarity is looked up in the equipment data by the view's id.
            get { return DataHelper.EquipmentData.GetEquipment(_equipmentView.Id).Rarity; }
        }

        public override void SetNameVisible(bool visible)
        {
            
        }
    }
}
