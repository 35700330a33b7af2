/*
 * Represents one stack of equipment in storage, built from a server entry and resolved against
 * equipment data into a description, a base tier and an optional custom tier taken from the
 * entry's view. Icon and color prefer the custom tier, while the name comes from the base tier. A
 * hash of the entry's bytes is computed once and reused both as a sort key and as the key of an
 * account-bound "reviewed" flag. That flag is read lazily and written when the item is clicked.
 * Rune extraction and view reverting replace the whole entry with a rebuilt copy.
 */
using System;
using Sh.Restrictions;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.Utils;
using UnityEngine;

namespace Sh.Storage
{
    public class StoredEquipment : StoredItem
    {
        /// <summary>
        /// Set once the reviewed flag has been read from or written to shared data, so the lookup
        /// happens at most once per instance.
        /// </summary>
        private bool _isLoadedFromSharedData;
        private bool _isReviewed;
        private IMainStat _mainStat;
        private RestrictionsCollection _restrictions;
        private string _sharedDataReviewedItemName;
        /// <summary>
        /// Cached entry hash; null until GetItemHashCode first runs.
        /// </summary>
        private int? _hashCode;
        /// <summary>
        /// Tier resolved from the entry's view; null when there is none, and cleared by
        /// RevertEquipmentView.
        /// </summary>
        private EquipmentTier _customTier;

        private readonly StoredEquipmentDisenchantable _disenchantable;

        public StoredEquipment(EquipmentEntry entry, StoredItemIndex index, int count) : base(index, count)
        {
            // Created before Entry is assigned; the wrapper only keeps the reference and reads the
            // item's state later.
            _disenchantable = new StoredEquipmentDisenchantable(this);

            Entry = entry;
            Description = DataHelper.EquipmentData.GetEquipment(entry.EquipmentId);
            Tier = DataHelper.EquipmentData.GetEquipmentTier(entry.TierId);

            _customTier = DataHelper.EquipmentData.TryExtractTierFromView(Description, Entry);
        }

        public EquipmentEntry Entry { get; private set; }
        public Equipment Description { get; private set; }
        public EquipmentTier Tier { get; private set; }

        private string SharedDataReviewedItemName
        {
            get
            {
                if (_sharedDataReviewedItemName == null)
                {
                    // Built once from the entry hash, giving a shared-data key derived from the
                    // entry content.
                    _sharedDataReviewedItemName = $"reviewed_item_{GetItemHashCode()}";
                }

                return _sharedDataReviewedItemName;
            }
        }

        public int LastSortOrder
        {
            get
            {
                return GetItemHashCode();
            }
        }

        /// <summary>
        /// Folds the entry's serialized bytes into a hash seeded with 17 and multiplied by 23 per
        /// byte; for bytes 1 and 2 this gives 17*23+1=392, then 392*23+2=9018. The result is
        /// cached, so later changes to Entry do not alter it.
        /// </summary>
        private int GetItemHashCode()
        {
            if (_hashCode != null)
            {
                return (int)_hashCode;
            }

            _hashCode = 17;
            foreach (byte b in Entry.ToByteArray())
            {
                _hashCode = _hashCode * 23 + b;
            }

            return _hashCode ?? 0;
        }

        public override bool HasColor()
        {
            // Checks the same tier that GetColor uses, so both agree on the color source.
            return !string.IsNullOrEmpty((_customTier != null) ? _customTier.SkinColor : Tier.SkinColor);
        }

        public override Color GetColor()
        {
            return ExtractColor(_customTier ?? Tier);
        }

        private Color ExtractColor(EquipmentTier tier)
        {
            Color color;
            // Skin colors are stored without the leading '#'; a value that does not parse falls
            // back to white.
            return ColorUtility.TryParseHtmlString("#" + tier.SkinColor, out color) ? color : Color.white;
        }

        public override string GetName()
        {
            // Uses the base tier's name even when a custom tier supplies icon and color.
            return Localization.Get(Tier.Name);
        }

        public override bool ShouldBeShownInInventory()
        {
            return true;
        }

        public override bool IsNewItem()
        {
            // Reads the flag lazily, so items that are never asked about do not touch shared data.
            TryLoadOccurrenceAndReviewedInfo();
            return !_isReviewed;
        }

        protected override string GetIconName()
        {
            return (_customTier != null) ? _customTier.Icon : Tier.Icon;
        }

        public override int GetItemId()
        {
            return Description.Id;
        }

        public override Rarity GetRarity()
        {
            return Description.Rarity;
        }

        public override ItemEntry.Types.Type GetItemType()
        {
            return ItemEntry.Types.Type.EQUIPMENT_ITEM;
        }

        public override bool HasSellPrice()
        {
            return Description.HasSellPrice;
        }

        public override ResourcesCollection GetSellPrice()
        {
            return ResourcesCollection.CreateFromData(Description.SellPrice);
        }

        public override bool ShouldDisplayAsStack()
        {
            return true;
        }

        public override void OnClick(InventoryItem inventoryItem)
        {
            if (inventoryItem.StoredItem == null || Entry == null)
            {
                return;
            }

            UIItemInfoController.ShowItemInfo(inventoryItem);
            // Marking the item reviewed after showing its info, then refreshing the slot, clears
            // its new-item marker.
            SetReviewed();
            inventoryItem.RefreshReviewedState();
        }

        private void TryLoadOccurrenceAndReviewedInfo()
        {
            // Items without a valid storage index have no persisted flag and count as unreviewed;
            // the loaded guard stops repeated reads.
            if (Index == StoredItemIndex.Invalid || _isLoadedFromSharedData)
            {
                return;
            }

            _isLoadedFromSharedData = true;
            var sharedItemInfo = SharedData.AccountDependent.LoadString(SharedDataReviewedItemName, string.Empty);
            string[] sharedItemArray;
            // The saved value must split on '_' into exactly two parts; anything else, including
            // the empty default, means not reviewed.
            if (string.IsNullOrEmpty(sharedItemInfo) || (sharedItemArray = sharedItemInfo.Split('_')).Length != 2)
            {
                _isReviewed = false;
            }
            else
            {
                // Only the second part matters: "0_1" gives 1, so reviewed. A non-numeric second
                // part makes int.Parse throw.
                _isReviewed = !(int.Parse(sharedItemArray[1]) == 0);
            }
        }

        public void OnRemoveFromStorage()
        {
            // Drops the persisted flag so its key does not remain after the item leaves storage.
            SharedData.AccountDependent.Delete(SharedDataReviewedItemName);
        }

        public void SetReviewed()
        {
            if (Index == StoredItemIndex.Invalid)
            {
                return;
            }

            if (_isReviewed)
            {
                return;
            }

            _isReviewed = true;
            // Writes the same format the loader parses, and marks the flag as loaded so a later
            // IsNewItem does not read it back.
            SharedData.AccountDependent.SaveString(SharedDataReviewedItemName, "0_1");
            _isLoadedFromSharedData = true;
        }

        public EquipmentType GetEquipmentType()
        {
            return Description.Type;
        }

        public IMainStat GetMainStat()
        {
            // Resolved on first call and cached for the lifetime of the instance.
            return _mainStat ?? (_mainStat = DataHelper.MainStat.GetMainStat(this));
        }

        public RestrictionsCollection GetRestrictions()
        {
            // Built from the entry's merged restrictions on first call, then cached.
            return _restrictions ?? (_restrictions = new RestrictionsCollection(EquipmentRestrictionsHelper.GetMergedRestrictions(Entry)));
        }

        public bool HasCustomView()
        {
            return Entry.HasViewId || Description.HasViewId;
        }

        /// <summary>
        /// A view fixed by the description wins over one stored on the entry.
        /// </summary>
        public int GetCustomViewId()
        {
            if (Description.HasViewId)
            {
                return Description.ViewId;
            }
            return Entry.ViewId;
        }

        /// <summary>
        /// A view fixed by the description cannot be changed or reverted.
        /// </summary>
        public bool CanChangeCustomView()
        {
            return !Description.HasViewId;
        }

        public void RevertEquipmentView()
        {
            // Runs only for a view stored on the entry, since CanChangeCustomView excludes views
            // fixed by the description.
            if (!CanChangeCustomView() || !HasCustomView())
            {
                return;
            }

            // Clearing the custom tier makes icon and color fall back to the base tier.
            _customTier = null;
            // Rebuilds the entry with the view id set to null and every other field, including the
            // rune id, copied over.
            Entry = new EquipmentEntry(
                Entry.EquipmentId,
                Entry.TierId,
                Entry.RestrictionsList,
                Entry.ParametersList,
                null,
                Entry.GemstonesList,
                Entry.GemstoneSlotsList,
                Entry.HasRuneId ? (int?) Entry.RuneId : null,
                Entry.ApplyRuneResultsList);
        }

        public bool HasRune()
        {
            return Entry != null && Entry.HasRuneId;
        }

        public void ExtractRune()
        {
            // Same rebuild as in RevertEquipmentView, but keeps the view id and drops the rune id.
            Entry = new EquipmentEntry(
                Entry.EquipmentId,
                Entry.TierId,
                Entry.RestrictionsList,
                Entry.ParametersList,
                Entry.HasViewId ? (int?) Entry.ViewId : null,
                Entry.GemstonesList,
                Entry.GemstoneSlotsList,
                null,
                Entry.ApplyRuneResultsList);
        }

        public IDisenchantableItem AsDisenchantable()
        {
            // Returns the single wrapper made in the constructor, so every caller shares one
            // instance.
            return _disenchantable;
        }
    }
}
