/*
 * Shows an equipment reward. The icon comes from a tier and is tinted by the tier's skin color,
 * over a rarity background with a golden counter. When a concrete entry is given, decorators for a
 * custom view, rune and gemstones are placed under a holder through a lazily created cached
 * factory. In the player's own normal location the slot also looks for a stackable stored item. If
 * it finds one, clicks show that item, and when the options allow disenchanting, a helper is
 * attached that can swap this slot for another. Every Init first clears the helper, the stored
 * item and the decorators, so a slot can be set up again.
 */
using System.Linq;
using Sh.Settings;
using Sh.Storage;
using Sh.Utils;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Rewards;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class EquipmentRewardSlot : BaseRewardSlot
    {
        [SerializeField] private Image _icon;
        [SerializeField] private RectTransform _equipmentViewDecoratorHolder;

        private Equipment _equipment;
        /// <summary>
        /// Matching item from the location storage, or null; it decides what a click shows.
        /// </summary>
        private StoredItem _storedItem;
        private RewardSlotDisenchantHelper _disenchantHelper;
        /// <summary>
        /// True only when more than one unit is rewarded; the click handler passes the inverse to
        /// the info dialog.
        /// </summary>
        private bool _needCounter;
        private CachedInventoryItemContentFactory _decoratorsFactory;
        
        /// <summary>
        /// Concrete entry behind the reward. It is null after the tier-only Init, which skips the
        /// storage lookup and every decorator.
        /// </summary>
        public EquipmentEntry EquipmentEntry { get; private set; }

        private CachedInventoryItemContentFactory Decorators
        {
            get
            {
                // Built on first access, so a slot that never touches decorators never creates the
                // factory.
                return _decoratorsFactory ?? (_decoratorsFactory = new CachedInventoryItemContentFactory(Main.Instance.SpriteStorages.InventoryItemContents));
            }
        }

        protected void OnDestroy()
        {
            // The disenchant helper is disposed together with the slot object.
            ClearDisenchantHelper();
        }

        private void ClearDisenchantHelper()
        {
            if (_disenchantHelper == null)
                return;
            
            _disenchantHelper.Dispose();
            // Clearing the reference makes a later call, from OnDestroy or the next Init, a no-op.
            _disenchantHelper = null;
        }
        
        protected override void HandleClick()
        {
            // Without a stored match, the dialog shows a new one-unit candidate built from the
            // entry; with a match, it shows the real stored item.
            if (_storedItem == null)
            {
                var dlg = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
                var storedEquipment = StoredItemFactory.CreateEquipmentCandidate(EquipmentEntry, 1);
                dlg.Init(storedEquipment, false, false);
            }
            else
            {
                var dlg = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
                dlg.Init(_storedItem, false, !_needCounter);
            }
        }

        private void InitInner(EquipmentTier curTier, int count)
        {
            // Resets everything from any earlier Init before applying the new data, so a reused
            // slot keeps no stale helper, item or decorators.
            ClearDisenchantHelper();
            _storedItem = null;
            Decorators.HideAllContents();
            InitWithTier(curTier);
            InitRarity();
            _needCounter = count > 1;
            RefreshCounter(SlotCounterType.BottomRightGolden, count, StringUtils.FormatInt);
            // The storage lookup needs a concrete entry and runs only in the player's own normal
            // location.
            if (EquipmentEntry != null && Game.IsOurNormalLocation())
            {
                var validEquipmentsForDisenchant =
                    Game.Instance.Location.Storage.Equipments.Where(element => StoredItemFactory.IsStackable(EquipmentEntry, element.Entry)).ToList();
                
                // Takes the first stackable match, so the storage order decides which item wins.
                _storedItem = validEquipmentsForDisenchant.Count > 0 ? validEquipmentsForDisenchant[0] : null;
                
                // The helper needs both a stored match and the DisenchantAllowed option.
                if (_storedItem != null && Options.DisenchantAllowed)
                    _disenchantHelper = new RewardSlotDisenchantHelper(_storedItem, OnDisenchanted);
            }
        }

        private void OnDisenchanted(BaseRewardSlot newRewardSlot)
        {
            // The helper hands over the slot produced by disenchanting, and this slot replaces
            // itself with it.
            ReplaceWithAnotherSlotAndDestroySelf(newRewardSlot);
        }

        private void InitWithTier(EquipmentTier curTier)
        {
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(curTier.Icon);

            if (!string.IsNullOrEmpty(curTier.SkinColor))
            {
                Color color;
                // A '#' is prepended so the value parses as an HTML color; an unparsable value
                // falls back to white but still uses the colored material.
                color = ColorUtility.TryParseHtmlString("#" + curTier.SkinColor, out color) ? color : Color.white;
                _icon.material = Main.Instance.MaterialsCollection.ColoredIconMaterial;
                _icon.color = color;
            }
            else
            {
                // Restores the default material and a white tint, undoing any earlier colored
                // setup.
                _icon.material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
                _icon.color = Color.white;
            }
        }
        
        private void InitEquipmentView(int viewId)
        {
            // A view id of 0 leaves the icon as it is.
            if (viewId == 0)
                return;
            
            var view = DataHelper.EquipmentData.GetEquipmentView(viewId);
            var tier = DataHelper.EquipmentData.GetEquipmentTier(view.TierId);

            // The view's tier replaces the icon and tint that were set earlier from the entry's
            // tier.
            InitWithTier(tier);
            
            if (_equipmentViewDecoratorHolder == null || EquipmentEntry == null)
                return;
                
            var equipmentWithView = Decorators.CreateEquipmentWithCustomView();
            equipmentWithView.transform.SetParent(_equipmentViewDecoratorHolder, false);
            equipmentWithView.gameObject.SetActive(true);
            equipmentWithView.SetStoredEquipment(StoredItemFactory.CreateEquipmentCandidate(EquipmentEntry, 1), 
                null);
        }

        private void InitRune(int runeId)
        {
            // Does nothing for rune id 0 or when there is no holder.
            if (runeId == 0 || _equipmentViewDecoratorHolder == null)
                return;
            
            var runeView = Decorators.CreateRuneView();
            runeView.transform.SetParent(_equipmentViewDecoratorHolder, false);
            runeView.gameObject.SetActive(true);
        }

        private void InitEquipmentGemstones()
        {
            if (_equipmentViewDecoratorHolder == null || EquipmentEntry == null)
                return;

            var gemstonesView = Decorators.CreateEquipmentGemstones();
            gemstonesView.transform.SetParent(_equipmentViewDecoratorHolder, false);
            gemstonesView.gameObject.SetActive(true);
            gemstonesView.Init(EquipmentEntry);
        }

        public void Init(Equipment equipment, EquipmentTier tier, int count)
        {
            // Tier-only setup: the cleared entry disables the storage lookup and the decorators
            // inside InitInner.
            EquipmentEntry = null;
            _equipment = equipment;
            InitInner(tier, count);
        }

        public void Init(Equipment equipment, EquipmentEntry equipmentEntry, int count)
        {
            EquipmentEntry = equipmentEntry;
            _equipment = equipment;

            // With an entry, its own tier is used; otherwise the first tier listed for the
            // equipment's tier tag.
            var tier = EquipmentEntry != null
                ? DataHelper.EquipmentData.GetEquipmentTier(EquipmentEntry.TierId)
                : DataHelper.EquipmentData.GetTiers(equipment.TierTag)[0];

            InitInner(tier, count);

            if (equipmentEntry == null)
                return;
            
            // Both the global setting and this slot's option must be enabled.
            if (GameSettings.EnableEquipmentView && Options.ShowEquipmentViewDecorator)
            {
                if (equipmentEntry.HasViewId)
                    InitEquipmentView(equipmentEntry.ViewId);
                
                
                // When both the entry and the equipment carry a view id, the equipment's view is
                // applied second, so its tier icon is the one left showing.
                if (equipment.HasViewId)
                    InitEquipmentView(equipment.ViewId);
            }
            
            if (equipmentEntry.HasRuneId)
                InitRune(equipmentEntry.RuneId);

            if (equipmentEntry.GemstoneSlotsList.Count > 0)
                InitEquipmentGemstones();
        }

        private void InitRarity()
        {
            GenerateBackground(SlotColorType.Reward, _equipment.Rarity);
        }
        
        protected override void VisualizeQuestState(Quests.RewardCollectState state)
        {
            GenerateBackground(state, _equipment.Rarity);
        }

        public void TryCorrectEquipmentViewDecoratorTransform(System.Action<RectTransform> action)
        {
            // Returns early unless a custom-view decorator already exists, so the create call
            // below runs only on a factory that already holds one.
            if (!Decorators.Exists<InventoryItemDecoratorEquipmentWithCustomView>())
                return;
            
            var decorator = Decorators.CreateEquipmentWithCustomView();
            
            if (decorator == null || action == null)
                return;
                
            action(decorator.ButtonTransform);
        }

        public Rarity GetRewardRarity()
        {
            // Falls back to COMMON if the property gives null.
            return RewardRarity ?? Rarity.COMMON;
        }

        protected override Rarity? RewardRarity
        {
            get { return _equipment.Rarity; }
        }

        public override void SetNameVisible(bool visible)
        {
            
        }

        public void SetConvexBack()
        {
            // Switches the options to the convex back resource and redraws the background
            // immediately with the current rarity.
            Options = Options.SetBackResource(SlotBackResource.Convex);
            SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background), Options, RewardRarity);
        }
    }
}
