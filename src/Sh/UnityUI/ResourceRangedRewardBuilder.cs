/*
 * Builds a slot for a ranged resource chest reward and chooses the slot's click action by resource
 * type. Gem scrolls and gem dust open the gem item dialog. Other resources open the
 * random-resources dialog, which is fed by a nested provider that reports the name, description,
 * icon, color and From–To count of the range.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Rewards;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;

namespace Sh.UnityUI
{
    public class ResourceRangedRewardBuilder : BaseRangedRewardBuilder<ResourceRewardSlot, ResourcesChestReward>
    {
        public ResourceRangedRewardBuilder(ResourcesChestReward reward) : base(reward) { }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.RESOURCES_REWARD;
        }

        public override Rarity GetRarity()
        {
            return ChestReward.GetRarity();
        }

        /// <summary>
        /// Both Build and the click handlers read the type back from the chest reward on each call.
        /// </summary>
        private ResourceType GetResourceType()
        {
            return ChestReward.GetResourceType();
        }

        protected override void Build(ResourceRewardSlot slot)
        {
            slot.InitRange(ChestReward.GetResourceType(), ChestReward.range.From, ChestReward.range.To);

            ResourceType resourceType = GetResourceType();

            // Gem scroll is tested before gem dust, so a type that is both gets the scroll dialog;
            // anything else falls through to the generic resource dialog.
            if (resourceType.IsGemScroll())            
                slot.SetUniqueClickHandler(ShowGemScrollInfo);          
            else if (resourceType.IsGemDust())            
                slot.SetUniqueClickHandler(ShowGemDustInfo);            
            else            
                slot.SetUniqueClickHandler(ShowResourcesInfo);            
        }

        private void ShowGemDustInfo(BaseRewardSlot rewardSlot)
        {
            ShowGemItemDialog(new GemDustData(GetResourceType(),1));
        }

        private void ShowGemScrollInfo(BaseRewardSlot rewardSlot)
        {
            ShowGemItemDialog(new GemScrollData(GetResourceType(),1));
        }

        private void ShowResourcesInfo(BaseRewardSlot rewardSlot)
        {
            // The provider gets the whole range so the dialog can show its span.
            IResourceInfoProvider resourceInfoProvider = new RangedResourceRewardInfoProvider(ChestReward.GetResourceType(), ChestReward.range);

            RandomResourcesInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();
            dialog.Init(resourceInfoProvider);
            dialog.SetCentered();
        }

        /// <summary>
        /// Used by both gem handlers: Init receives all share-to-chat buttons, then the share
        /// button is disabled on the opened dialog before it is centered.
        /// </summary>
        private static void ShowGemItemDialog(GemDragItemData data)
        {
            GemItemInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
            dialog.Init(data, ShareToChatDialogButtons.All);
            dialog.DisableShareButton();
            dialog.ShowOnCenter();
        }

        /// <summary>
        /// Read-only adapter that answers the resource info dialog from a resource type and a
        /// reward range. Most answers are fixed: no share button, no color change, icon scale 1 and
        /// the convex slot back.
        /// </summary>
        private class RangedResourceRewardInfoProvider : IResourceInfoProvider
        {
            private readonly ResourceType _resourceType;
            private readonly Range _range;

            public RangedResourceRewardInfoProvider(ResourceType resourceType, Range range)
            {
                _resourceType = resourceType;
                _range = range;
            }

            public ReadOnlyCollection<KeyValuePair<string, IIconApplier>> GetCustomDescriptionContent()
            {
                return null;
            }

            public string GetLocalizedName()
            {
                return Localization.Get(DataHelper.GetResourceDescription(_resourceType).Name);
            }

            public string GetLocalizedDescription()
            {
                string description = DataHelper.GetResourceDescription(_resourceType).Description;
                // An empty description key gives an empty string instead of being localized.
                return string.IsNullOrEmpty(description) ? string.Empty : Localization.Get(description);
            }

            public string GetSecondRowLocalizedDescription()
            {
                return string.Empty;
            }

            public string GetFormattedCount()
            {
                // Example: From 5 and To 5 give just FormatInt(5); From 5 and To 10 give
                // FormatInt(5), a hyphen, and FormatInt(10).
                if (_range.From == _range.To)
                {
                    return StringUtils.FormatInt(_range.From);
                }
                return string.Format("{0}-{1}", StringUtils.FormatInt(_range.From), StringUtils.FormatInt(_range.To));
            }

            public string YouGetDescription()
            {
                return string.Empty;
            }

            public bool HasValuableCount()
            {
                // Returns false only when both ends are 0; a range of 0..3 still counts as
                // valuable.
                return !(_range.From == 0 && _range.To == 0);
            }

            public IIconApplier GetIcon()
            {
                // Wraps the quantity sprite for this resource type in a plain icon applier.
                return new SimpleIconApplier(Main.Instance.SpriteStorages.ResourceIcons.GetQuantityResourceSprite(_resourceType));
            }

            public float GetIconScale()
            {
                return 1;
            }

            public bool IsChangeColorNeeded()
            {
                return false;
            }

            public Color GetColor()
            {
                // A resource with no rarity falls back to COMMON before the color lookup.
                Rarity rarity = DataHelper.GetResourceRarity(_resourceType) ?? Rarity.COMMON;
                return RarityColors.InventoryItem[rarity];
            }

            public bool HasShareButton()
            {
                return false;
            }
            public void HandleShareClick() { }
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
}
