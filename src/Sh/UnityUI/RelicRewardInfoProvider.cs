/*
 * Supplies reward-info view data for a relic card. Built with an item id, it shows that item's
 * hero name and icon. Built with only a count, it shows a random-relic title and icon. The
 * showValueCount flag switches between count mode and obtain-from mode, affecting description
 * keys, the count flag and description replacement.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.Utils;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;

namespace Sh.UnityUI {
    public class RelicRewardInfoProvider : IResourceInfoProvider
    {
        private readonly int _value;
        private bool _showValueCount;
        private float _scale;
        /// <summary>
        /// Null for the count-only constructor, and every later member treats null as a random
        /// relic.
        /// </summary>
        private ConstellationItem _constellationItem;

        public RelicRewardInfoProvider(int _relicId, int count, bool showValueCount = true, float scale = 1f)
        {
            // The item is looked up once here, and the name and icon methods read this cached
            // value.
            _constellationItem = DataHelper.Heroes.GetItemById(_relicId);
            _scale = scale;
            _showValueCount = showValueCount;
            _value = count;
        }

        public RelicRewardInfoProvider(int count, bool showValueCount = true, float scale = 1f)
        {
            _scale = scale;
            _showValueCount = showValueCount;
            _value = count;
        }

        /// <summary>
        /// Always returns one entry: the obtain-from text paired with a fixed icon from the
        /// how-to-get sprite storage.
        /// </summary>
        public ReadOnlyCollection<KeyValuePair<string, IIconApplier>> GetCustomDescriptionContent()
        {
            List<KeyValuePair<string, IIconApplier>> list = new List<KeyValuePair<string, IIconApplier>>();
            string s = Localization.Get("LID.RelicInfo.ObtainFromDescription");
            SimpleIconApplier simpleIconApplier = new SimpleIconApplier((Sprite)Main.Instance.SpriteStorages.CollectionHowToGetIcons.GetSprite("cooperativeDungeon"));
            list.Add(new KeyValuePair<string, IIconApplier>(s, (IIconApplier)simpleIconApplier));
            return new ReadOnlyCollection<KeyValuePair<string, IIconApplier>>(list);
        }

        public SlotBackResource GetSlotBackResource()
        {
            return SlotBackResource.RelicPiece;
        }

        /// <summary>
        /// With no item the random-card title is used. Otherwise the item's name is localized first
        /// and passed into the relic-card format.
        /// </summary>
        public string GetLocalizedName()
        {
            if (_constellationItem == null) {
                return Localization.Get("LID.RewardInfo.RelicCard.RandomCardTitle");
            }
            string heroName = Localization.Get(_constellationItem.Name);
            return Localization.Get("LID.RewardInfo.RelicCard", heroName);
        }

        public string GetLocalizedDescription()
        {
            // Count mode uses the relic description key, and obtain-from mode uses the obtain-from
            // title key.
            string empty = !_showValueCount ? "LID.RelicInfo.ObtainFromTitle" : "LID.RelicInfo.Description";
            if (string.IsNullOrEmpty(empty)) {
                return string.Empty;
            }
            return Localization.Get(empty, new object[0]);
        }

        public string GetSecondRowLocalizedDescription()
        {
            return Localization.Get("LID.RelicInfo.ObtainFromTitle", new object[0]);
        }

        public string GetFormattedCount()
        {
            // A count of 5 gives "x5", without the number formatting the resource providers use.
            return $"x{_value}";
        }

        public string YouGetDescription()
        {
            // Empty in count mode, and the relic description in obtain-from mode.
            return (_showValueCount) ? string.Empty : Localization.Get("LID.RelicInfo.Description");
        }

        public bool HasValuableCount()
        {
            // False for a zero or negative count and whenever the count is hidden.
            return _value > 0 && _showValueCount;
        }

        public IIconApplier GetIcon()
        {
            if (_constellationItem != null) {
                return new DynamicIconApplier(_constellationItem.Icon);
            }
            SimpleIconApplier simpleIconApplier = new SimpleIconApplier((Sprite)Main.Instance.SpriteStorages.CollectionHowToGetIcons.GetSprite("randomRelicIcon"));
            return (IIconApplier)simpleIconApplier;
        }

        public float GetIconScale()
        {
            return _scale;
        }

        public bool IsChangeColorNeeded()
        {
            return false;
        }

        public Color GetColor()
        {
            // Relics always use the common rarity color.
            Rarity rarity = Rarity.COMMON;
            return RarityColors.InventoryItem[rarity];
        }

        public bool HasShareButton()
        {
            return false;
        }

        public void HandleShareClick()
        {
        }

        public bool NeedReplaceGetDescription()
        {
            // Replacement is asked for exactly when the count is hidden.
            return !_showValueCount;
        }
    }
}
