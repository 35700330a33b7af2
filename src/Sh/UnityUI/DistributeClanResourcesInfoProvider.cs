/*
 * Supplies the info dialog with a resource amount given out to a clan. Name and description come
 * from the resource's description entry, and the icon is the quantity sprite for its type. The
 * background tint is applied only when the type has a rarity. Share opens the clan-only share
 * dialog with the type and amount.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Settings;
using static Sh.Settings.Resources.Types;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;

namespace Sh.UnityUI
{
    public class DistributeClanResourcesInfoProvider : IResourceInfoProvider
    {
        private readonly ResourceValue _resource;
        /// <summary>
        /// Fetched once by type in the constructor and used for the name.
        /// </summary>
        private readonly ResourceDescription _description;
        
        public DistributeClanResourcesInfoProvider(ResourceValue resource)
        {
            _resource = resource;
            _description = DataHelper.GetResourceDescription(_resource.Type);
        }

        public ReadOnlyCollection<KeyValuePair<string, IIconApplier>> GetCustomDescriptionContent()
        {
            return null;
        }
        
        public string GetLocalizedName()
        {
            return Localization.Get(_description.Name);
        }

        public string GetLocalizedDescription()
        {
            return Localization.Get(DataHelper.GetResourceDescription(_resource.Type).Description);
        }
        
        public string GetSecondRowLocalizedDescription()
        {
            return string.Empty;
        }
        
        /// <summary>
        /// Raw value with plain ToString, so 1500 shows as "1500".
        /// </summary>
        public string GetFormattedCount()
        {
            return _resource.Value.ToString();
        }

        public string YouGetDescription()
        {
            return string.Empty;
        }
        
        public bool HasValuableCount()
        {
            // A zero or negative amount makes the dialog hide the count label.
            return _resource.Value > 0;
        }
        
        public IIconApplier GetIcon()
        {
            return new SimpleIconApplier(Main.Instance.SpriteStorages.ResourceIcons.GetQuantityResourceSprite(_resource.Type));
        }

        /// <summary>
        /// Types flagged as having an increased quantity sprite are drawn at 1.25 times size, and
        /// every other type at 1. The dialog applies this scale on all three axes.
        /// </summary>
        public float GetIconScale()
        {
            return _resource.Type.HasIncreasedQuantityResourceSprite() ? 1.25f : 1;
        }

        /// <summary>
        /// The rarity lookup returns a nullable. A type with no rarity gets no tint and keeps the
        /// background's prefab colour.
        /// </summary>
        public bool IsChangeColorNeeded()
        {
            return DataHelper.GetResourceRarity(_resource.Type).HasValue;
        }

        public Color GetColor()
        {
            // Falls back to COMMON so the table lookup still has a key when this is called for a
            // type without a rarity.
            var rarity = DataHelper.GetResourceRarity(_resource.Type) ?? Rarity.COMMON;
            return RarityColors.InventoryItem[rarity];
        }

        public bool HasShareButton()
        {
            return true;
        }

        public void HandleShareClick()
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<Dialogs.ShareToChat.ShareToChatDialog>();
            // The resource type and amount are passed as separate arguments, with the clan-only
            // option and null as the last argument.
            dialog.Init(new ShareResourceController(_resource.Type, _resource.Value, ShareToChatDialogButtons.OnlyToClan, null));
        }

        public bool NeedReplaceGetDescription()
        {
            return false;
        }

        public SlotBackResource GetSlotBackResource()
        {
            return SlotBackResource.Convex;
        }
    }
}
