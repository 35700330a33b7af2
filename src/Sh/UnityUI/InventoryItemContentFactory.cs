/*
 * Holds serialized decorator prefabs and returns a fresh clone of one from each Create method.
 * Every call makes a new instance, so callers that want to reuse views wrap this factory in
 * CachedInventoryItemContentFactory, which InventoryItem does once per slot.
 */
using UnityEngine;

namespace Sh.UnityUI
{
    public class InventoryItemContentFactory : MonoBehaviour, IInventoryItemContentFactory
    {
        [SerializeField]
        InventoryItemDecoratorEquipmentView _equipmentView;
        [SerializeField]
        InventoryItemDecoratorEquipmentWithCustomView _equipmentWithView;
        [SerializeField]
        InventoryItemDecoratorGemstoneView _gemstoneView;
        [SerializeField]
        InventoryItemDecoratorEquipmentGemstonesView _equipmentGemstones;
        [SerializeField]
        InventoryItemDecoratorRuneView _runeView;
        [SerializeField]
        InventoryItemDecoratorRelicCardView _relicCardView;

        /// <summary>
        /// Object.Instantiate clones the assigned prefab, so the prefab must be set in the
        /// inspector for this view type to be created.
        /// </summary>
        public InventoryItemDecoratorEquipmentView CreateEquipmentView()
        {
            return Object.Instantiate(_equipmentView);
        }

        public InventoryItemDecoratorEquipmentWithCustomView CreateEquipmentWithCustomView()
        {
            return Object.Instantiate(_equipmentWithView);
        }

        public InventoryItemDecoratorGemstoneView CreateGemstoneView()
        {
            return Object.Instantiate(_gemstoneView);
        }

        public InventoryItemDecoratorEquipmentGemstonesView CreateEquipmentGemstones()
        {
            return Object.Instantiate(_equipmentGemstones);
        }

        public InventoryItemDecoratorRuneView CreateRuneView()
        {
            return Object.Instantiate(_runeView);
        }

        public InventoryItemDecoratorRelicCardView CreateRelicCardView()
        {
            return Object.Instantiate(_relicCardView);
        }
    }
}
