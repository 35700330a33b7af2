/*
 * Supplies the info dialog with a craft piece given out to a clan. Name, short description, icon
 * and rarity colour all come from the craft piece looked up by id at construction, and the count
 * is the amount given. Share opens the share-to-chat dialog, limited to the clan, with the same
 * piece and count.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;

namespace Sh.UnityUI
{
    public class DistributeClanCraftPiecesInfoProvider : IResourceInfoProvider
    {
        /// <summary>
        /// Looked up once in the constructor, so this instance does not see later changes to the
        /// craft data.
        /// </summary>
        private readonly CraftPiece _craftPiece;
        private readonly int _count;
        
        public DistributeClanCraftPiecesInfoProvider(int craftPieceId, int count)
        {
            _craftPiece = DataHelper.Craft.GetCraftPiece(craftPieceId);
            _count = count;
        }
        
        public string GetLocalizedName()
        {
            return Localization.Get(_craftPiece.Name);
        }

        public ReadOnlyCollection<KeyValuePair<string, IIconApplier>> GetCustomDescriptionContent()
        {
            return null;
        }
        
        public SlotBackResource GetSlotBackResource()
        {
            return SlotBackResource.Convex;
        }
        
        public string GetLocalizedDescription()
        {
            return Localization.Get(_craftPiece.ShortDescription);
        }
        
        public string GetSecondRowLocalizedDescription()
        {
            return string.Empty;
        }
        
        /// <summary>
        /// Plain ToString with no grouping, unlike the FormatInt used for card packs, so 1500 shows
        /// as "1500".
        /// </summary>
        public string GetFormattedCount()
        {
            return _count.ToString();
        }
        
        public string YouGetDescription()
        {
            return string.Empty;
        }

        /// <summary>
        /// A zero or negative count makes the dialog hide the count label.
        /// </summary>
        public bool HasValuableCount()
        {
            return _count > 0;
        }
        
        public IIconApplier GetIcon()
        {
            return new DynamicIconApplier(_craftPiece.Icon);
        }

        public float GetIconScale()
        {
            return 1;
        }

        public bool IsChangeColorNeeded()
        {
            return true;
        }

        public Color GetColor()
        {
            // The colour is picked from the inventory rarity table by the piece's rarity.
            // IsChangeColorNeeded always returns true here, so the dialog always applies it.
            return RarityColors.InventoryItem[_craftPiece.Rarity];
        }

        public bool HasShareButton()
        {
            return true;
        }

        /// <summary>
        /// Opens the share dialog through the GUI manager and hands it a controller built from this
        /// piece and count. The OnlyToClan option limits where the piece can be shared.
        /// </summary>
        public void HandleShareClick()
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<Dialogs.ShareToChat.ShareToChatDialog>();
            dialog.Init(new ShareCraftPieceController(_craftPiece, _count, ShareToChatDialogButtons.OnlyToClan));
        }

        public bool NeedReplaceGetDescription()
        {
            return false;
        }
    }
}
