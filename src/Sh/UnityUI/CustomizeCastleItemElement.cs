/*
 * Shows one customization item tile and reports clicks on it. Init stores the category, item and
 * click callback, loads the icon, refreshes state and names the GameObject after the item id. For
 * a flag category item of clan-flag type, the icon is built from the player's clan emblem in two
 * layers; for any other item it is the item's own icon. UpdateView reads lock and current state
 * from CustomizeCastleManager to set the price, badge, checkmark and frame colour. SetSelected
 * enlarges the tile and gives the frame the selected colour.
 */
using Sh.ResourceLoading.Icons;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.Utils;
using System;
using UnityEngine;
using UnityEngine.UI;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI
{
    public class CustomizeCastleItemElement : MonoBehaviour
    {
        [SerializeField]
        private GameObject _content;

        [SerializeField]
        private Image _frame;

        [SerializeField]
        private Image _iconBack;

        [SerializeField]
        private Image _icon;

        [SerializeField]
        private Image _badgeIcon;

        [SerializeField]
        private GameObject _checkmarkIcon;

        [SerializeField]
        private PriceView _price;

        [SerializeField]
        private Color _lockedColor;

        [SerializeField]
        private Color _selectedColor;

        [SerializeField]
        private Color _availableColor;

        private Action<int> _onClicked;

        private CustomizeCastleType _category;

        private bool _isSelected;

        private CustomizeCastleItemInfo _item;

        /// <summary>
        /// Reads the stored item, so it is valid only after Init.
        /// </summary>
        public int ItemId
        {
            get { return _item.Id; }
        }

        /// <summary>
        /// Builds the name Init gives the GameObject; for id 7 this is customize_element_7.
        /// </summary>
        public static string GetTutorialName(int id)
        {
            return "customize_element_" + id;
        }

        public void Init(CustomizeCastleType category, CustomizeCastleItemInfo item, Action<int> onClicked)
        {
            _category  = category;
            _item      = item;
            _onClicked = onClicked;

            LoadIcon();

            UpdateView();

            name = GetTutorialName(item.Id);
        }

        private void LoadIcon()
        {
            // Resets the icon to fill its parent with white colours, because the clan path can
            // re-anchor it and resize it to native size.
            _icon.rectTransform.anchorMin = Vector2.zero;
            _icon.rectTransform.anchorMax = Vector2.one;
            _icon.rectTransform.offsetMax = _icon.rectTransform.offsetMin = Vector2.zero;
            _iconBack.color = Color.white;
            _icon.color = Color.white;
            // Both images stay hidden until a loader callback turns them on, so an item with no
            // loaded icon shows nothing.
            _iconBack.enabled = false;
            _icon.enabled = false;

            if (_category == CustomizeCastleType.CUSTOMIZE_FLAG && _item.FlagType == CustomizeFlagType.CLAN_FLAG)
            {
                LoadClanIcon();
            }
            else
            {
                LoadSimpleIcon();
            }
        }

        private void LoadClanIcon()
        {
            // If the player is not in a clan, a warning is logged and both images stay hidden.
            if (!Main.Instance.Session.ClanManager.IsPlayerInClan())
            {
                Log.Logger.Warning("Init clan emblem when not in clan");
                return;
            }
            ClanInfo.Types.ClanEmblem clanEmblem = Main.Instance.Session.ClanManager.GetPlayerClan().Emblem;

            // The background layer is tinted with the UI colour of the emblem back's clan colour
            // after it loads.
            ClanEmblemBack back = DataHelper.Clans.GetClanEmblemBack(clanEmblem.BackId);
            RawIconLoader iconLoader = RawIconLoader.GetOrCreate(_iconBack.gameObject);
            iconLoader.Load(_iconBack, () =>
            {
                _iconBack.preserveAspect = true;
                _iconBack.enabled = true;
                _iconBack.color = UIUtils.HexToColor(DataHelper.Clans.GetClanColor(back.ClanColor).UiHexColor);
            }, "clanBack1");


            RawIconLoader icoLoader = RawIconLoader.GetOrCreate(_icon.gameObject);
            ClanEmblemIcon icon = DataHelper.Clans.GetEmblemIcon(clanEmblem.IconId);
            // Icons without clan colours load from clanEmblemIcon plus the id, others from
            // clanIcon plus the id; for id 12 that gives clanEmblemIcon12 or clanIcon12.
            string iconName = icon.ClanColorsNullOrEmpty ? "clanEmblemIcon" + icon.Id : "clanIcon" + icon.Id;
            icoLoader.Load(_icon, () =>
            {
                _icon.preserveAspect = true;
                _icon.enabled = true;
                if (icon.ClanColorsNullOrEmpty)
                {
                    // Colourless icons are centred at their native size and moved 16 units down
                    // instead of being stretched over the tile.
                    _icon.rectTransform.anchorMin = _icon.rectTransform.anchorMax = new Vector2(0.5f, 0.5f);
                    _icon.rectTransform.offsetMin = _icon.rectTransform.offsetMax = Vector2.zero;
                    _icon.SetNativeSize();
                    _icon.rectTransform.anchoredPosition = new Vector2(0, -16f);
                }
                // Tinted with the emblem's icon colour when one is set, otherwise left white.
                _icon.color = clanEmblem.HasIconColorId
                    ? UIUtils.HexToColor(DataHelper.Clans.GetClanColor(clanEmblem.IconColorId).UiHexColor)
                    : Color.white;
            }, iconName);
        }

        private void LoadSimpleIcon()
        {
            // Items without an icon name keep the icon hidden.
            if (string.IsNullOrEmpty(_item.IconName))
            {
                return;
            }
            RawIconLoader loader = RawIconLoader.GetOrCreate(_icon.gameObject);
            loader.Load(_icon, () =>
            {
                _icon.preserveAspect = true;
                _icon.enabled = true;
            }, _item.IconName);
        }

        public void UpdateView()
        {
            bool hasPrice = false;
            bool isLocked = Game.Instance.Location.CustomizeCastleManager.IsItemLocked(_category, ItemId);
            // A price shows only for a locked item that has an unlock price, and only the first
            // price entry is used.
            if (isLocked && _item.HasObtainRules && _item.ObtainRules.HasUnlockPrice)
            {
                hasPrice = true;
                _price.Init(_item.ObtainRules.UnlockPrice.ValuesList[0].Type, _item.ObtainRules.UnlockPrice.ValuesList[0].Value);
            }

            // The badge shows only when the item names one, sized to its sprite.
            _badgeIcon.gameObject.SetActive(_item.BadgeIcon != null);
            if (_item.BadgeIcon != null)
            {
                _badgeIcon.sprite = Main.Instance.SpriteStorages.SlotStickerSprites.GetSprite(_item.BadgeIcon);
                _badgeIcon.SetNativeSize();
            }
            _price.gameObject.SetActive(hasPrice);
            // The checkmark marks the item currently applied for this category.
            _checkmarkIcon.SetActive(Game.Instance.Location.CustomizeCastleManager.IsItemCurrent(_category, _item.Id));

            UpdateFrameColor();
        }

        public void OnClicked()
        {
            if (_onClicked != null)
            {
                _onClicked(ItemId);
            }
            // A statistics event is sent on every click, after the callback.
            StatisticsCommands.SendCustomizationItemSelected(_category, ItemId);
        }
        public void SetSelected(bool selected)
        {
            _isSelected = selected;
            // A selected tile is shown at 1.16 scale, so 100-unit content appears 116 units wide.
            _content.transform.localScale = _isSelected ? new Vector3(1.16f, 1.16f, 1.16f) : Vector3.one;

            UpdateFrameColor();
        }

        private void UpdateFrameColor()
        {
            // The selected colour wins; otherwise the frame shows whether the item is locked or
            // available.
            if (_isSelected)
            {
                _frame.color = _selectedColor;
            }
            else
            {
                _frame.color = Game.Instance.Location.CustomizeCastleManager.IsItemLocked(_category, ItemId) ? _lockedColor : _availableColor;
            }
        }
    }
}
