/*
 * Shows one large craft slot, either as a placeholder icon for a craft element (loaded
 * asynchronously behind a throbber) or as the icon of a real stored item, with gemstone
 * decorations added for equipment. UpdateView paints the rarity background and switches between
 * the enabled and disabled states, depending on whether the current group has any element of the
 * selected rarity. Awake must run before either Init, because both reset the icon to the size
 * Awake records. The element-based Init must come before UpdateView, which reads the group that
 * Init stores. A click opens item info only after a stored item has been set.
 */
using System.Linq;
using Sh.ResourceLoading.Icons;
using static Sh.Settings.CraftRules.Types;
using Sh.UnityUI.Dialogs.Components;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Craft
{
    public class SelectCraftElementBig : MonoBehaviour
    {
        [SerializeField] private Image _background;
        [SerializeField] private RectTransform _disabledRect;
        [SerializeField] private RectTransform _disabledImageRect;
        [SerializeField] private Text _disabledText;
        [SerializeField] private Image _icon;
        [SerializeField] private GameObject _throbber;
        [SerializeField] private GameObject _enabledGameObject;
        [SerializeField] private RectTransform _decoratorsHolder;

        private CraftElementGroup _currentCraftElementGroup;
        private Vector2 _defaultSize;
        private RectTransform _iconRectTransform;

        /// <summary>
        /// Created lazily on first access through Decorators; the first Init touches it by
        /// assigning CurrentStoredItem.
        /// </summary>
        private CachedInventoryItemContentFactory _decoratorsFactory;

        private CachedInventoryItemContentFactory Decorators
        {
            get { return _decoratorsFactory ?? (_decoratorsFactory = new CachedInventoryItemContentFactory(Main.Instance.SpriteStorages.InventoryItemContents)); }
        }

        private Storage.StoredItem _currentStoredItem;
        private Storage.StoredItem CurrentStoredItem
        {
            get { return _currentStoredItem; }
            // Any assignment, null included, first hides every decorator created so far. Only a
            // StoredEquipment then gets a gemstone decorator, parented to _decoratorsHolder and
            // initialised from its entry.
            set
            {
                _currentStoredItem = value;
                
                Decorators.HideAllContents();
                
                var storedEquipment = _currentStoredItem as Storage.StoredEquipment;
                if (storedEquipment == null)
                {
                    return;
                }

                var gemstones = Decorators.CreateEquipmentGemstones();
                gemstones.gameObject.SetActive(true);
                gemstones.transform.SetParent(_decoratorsHolder, false);
                gemstones.Init(storedEquipment.Entry);
            }
        }

        private void Awake()
        {
            // The slot's own size at startup is the reference size that both Init overloads reset
            // the icon to.
            _defaultSize = GetComponent<RectTransform>().sizeDelta;
            _iconRectTransform = _icon.GetComponent<RectTransform>();
        }

        public void Init(CraftElementGroup craftElementGroup, CraftElement craftElement)
        {
            // Clearing the stored item removes leftover gemstones and makes the load callback
            // below treat this slot as a placeholder.
            CurrentStoredItem = null;
            _currentCraftElementGroup = craftElementGroup;

            _icon.gameObject.SetActive(false);
            _throbber.SetActive(true);
            _iconRectTransform.sizeDelta = _defaultSize;
            // When loading finishes, the icon is revealed only if no stored item was assigned in
            // the meantime, so a late placeholder load does not cover an icon set by
            // Init(StoredItem).
            RawIconLoader.GetOrCreate(_icon.gameObject).Load(_icon, () =>
            {
                if (CurrentStoredItem == null)
                {
                    _icon.gameObject.SetActive(true);
                    _icon.SetNativeSize();
                    _throbber.SetActive(false);
                }
            }, craftElement.EquipmentIcon);
            
            _icon.material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
            _icon.color = Color.white;
        }

        public void Init(Storage.StoredItem storedItem)
        {
            _throbber.SetActive(false);
            CurrentStoredItem = storedItem;
            
            _icon.gameObject.SetActive(true);
            // storedItem is dereferenced here and below, so it must not be null; the throbber is
            // hidden because no load is involved.
            storedItem.GetIconApplier().Apply(_icon);
            var storedEquipment = storedItem as Storage.StoredEquipment;
            // Weapons get an icon 12% larger than the default, so a 100×100 default becomes
            // 112×112. Every other item keeps the default size.
            _iconRectTransform.sizeDelta = storedEquipment != null && storedEquipment.GetEquipmentType() == Settings.EquipmentType.WEAPON_EQUIPMENT ? _defaultSize * 1.12f : _defaultSize;
            
            // Colored items switch to the colored icon material with their tint. Everything else
            // is reset to the default material and white, undoing a previous colored item.
            if (storedItem.HasColor())
            {
                _icon.material = Main.Instance.MaterialsCollection.ColoredIconMaterial;
                _icon.color = storedItem.GetColor();
            }
            else
            {
                _icon.material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
                _icon.color = Color.white;
            }
        }

        public void UpdateView(SelectCraftElement selectCraftElement)
        {
            var options = SlotVisualOptions.Default
                .OverrideBackgroundType(SlotColorType.Reward)
                .SetBackResource(SlotBackResource.Convex);
            SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background), options, selectCraftElement.GetRarity());

            var rarityColor = RarityColors.RewardSlot[selectCraftElement.GetRarity()];
            // True when no element in the group has the selected rarity, including an empty group,
            // since All returns true on an empty list. In that case the disabled overlay shows,
            // tinted with the reward-slot rarity color, and the enabled content hides.
            var allElementsWithOtherColors = _currentCraftElementGroup.ElementsList.All(element => element.Rarity != selectCraftElement.GetRarity());
            _disabledRect.gameObject.SetActive(allElementsWithOtherColors);
            foreach (var image in _disabledImageRect.GetComponentsInChildren<Image>())
            {
                image.color = rarityColor;
            }
            _enabledGameObject.SetActive(!allElementsWithOtherColors);
        }

        public void UpdateDisabledTooltip(string text)
        {
            _disabledText.text = text;
        }

        public void OnClicked()
        {
            // Placeholder slots set up from a craft element have no stored item, so clicks on them
            // do nothing.
            if (CurrentStoredItem == null)
            {
                return;
            }
            var dialog = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
            dialog.Init(CurrentStoredItem, true, false);
        }
    }
}
