/*
 * Fills a carousel cell with one inventory entry and configures the inner InventoryItem it wraps.
 * Init first stores the data and passes the unit, slot, storage flag and index to the inner item.
 * It then switches on the item type to name the GameObject and set whether the item can be
 * dragged. Equipment is the only type whose draggability follows data.AllowDrag, and every other
 * type, including unknown ones, is fixed as not draggable. Clear empties the inner item, and
 * RefreshUnit re-reads the unit from the stored Data.
 */
using JetBrains.Annotations;
using Sh.Settings;
using Sh.Storage;
using UnityEngine;

namespace Sh.UnityUI.Inventory
{
    public class InventoryCarouselItem : CarouselItem<InventoryCarouselData>
    {
        /// <summary>
        /// UsedImplicitly tells JetBrains analysis that the member is used even though no direct
        /// reference to it appears.
        /// </summary>
        [UsedImplicitly] public override InventoryCarouselData Data { get; protected set; }

        [UsedImplicitly] [SerializeField] private InventoryItem _item;

        [UsedImplicitly]
        public override void Init(InventoryCarouselData data)
        {
            Data = data;
            _item.Unit = data.CurrentUnit;
            _item.SetSlot(data.Item, data.FromStorage, data.Index);

            switch (data.Item.GetItemType())
            {
                case ItemEntry.Types.Type.EQUIPMENT_ITEM:
                    // Casts the item to StoredEquipment, which throws InvalidCastException if the
                    // type tag and the object disagree. A description id of 42 gives the name
                    // "InventoryItem_42".
                    gameObject.name = string.Format("InventoryItem_{0}", ((StoredEquipment)Data.Item).Description.Id);
                    // This is the only branch where the caller decides draggability.
                    _item.SetDraggable(data.AllowDrag);
                    break;
                case ItemEntry.Types.Type.CHEST_ITEM:
                    gameObject.name = "InventoryItem_Chest";
                    _item.SetDraggable(false);
                    break;
                case ItemEntry.Types.Type.CRAFT_PIECE_ITEM:
                    gameObject.name = string.Format( "InventoryItem_CraftPiece_{0}", ((StoredCraftPiece)Data.Item).Description.Id);
                    _item.SetDraggable(false);
                    break;
                // Types without an id get fixed names, so several such cells can share one
                // GameObject name.
                case ItemEntry.Types.Type.FAKE_TOURNEY_TICKET:
                    gameObject.name = "InventoryItem_FakeTourneyTicket";
                    _item.SetDraggable(false);
                    break;
                case ItemEntry.Types.Type.EQUIPMENT_VIEW_ITEM:
                    // View items are named from GetItemId instead of a cast to a stored type.
                    gameObject.name = string.Format( "InventoryItem_EquipmentView_{0}", Data.Item.GetItemId());
                    _item.SetDraggable(false);
                    break;
                case ItemEntry.Types.Type.GEM_STONE_ITEM:
                    gameObject.name = string.Format( "InventoryItem_GemstoneItem_{0}", ((StoredGemstone)Data.Item).Description.Id);
                    _item.SetDraggable(false);
                    break;
                case ItemEntry.Types.Type.FAKE_GEM_SCROLL:
                    gameObject.name = "InventoryItem_FakeGemScroll";
                    _item.SetDraggable(false);
                    break;
                case ItemEntry.Types.Type.FAKE_GEM_DUST:
                    gameObject.name = "InventoryItem_FakeGemDust";
                    _item.SetDraggable(false);
                    break;
                case ItemEntry.Types.Type.FAKE_HERO_TOKEN:
                    gameObject.name = "InventoryItem_FakeHeroToken";
                    _item.SetDraggable(false);
                    break;
                case ItemEntry.Types.Type.FAKE_RELIC_CARD:
                    gameObject.name = "InventoryItem_FakeRelicCard";
                    _item.SetDraggable(false);
                    break;
                case ItemEntry.Types.Type.RUNE_ITEM:
                    gameObject.name = string.Format("InventoryItem_Rune_{0}", Data.Item.GetItemId());
                    _item.SetDraggable(false);
                    break;
                case ItemEntry.Types.Type.FAKE_PRESENT_ITEM:
                    gameObject.name = string.Format("InventoryItem_FakePresent_{0}", Data.Item.GetItemId());
                    _item.SetDraggable(false);
                    break;
                // Unknown types are logged but still end up with a name and with dragging
                // disabled, so the cell is left in a defined state.
                default:
                    Sh.Utils.Log.Logger.Error("InventoryCarouselItem.Init unknown item type " + data.Item.GetItemType());
                    gameObject.name = "unknownItem";
                    _item.SetDraggable(false);
                    break;
            }
        }

        public override void Clear()
        {
            _item.Clear();
        }

        public void RefreshUnit()
        {
            // Reuses Data from the last Init, so Init must have run first. It updates only the
            // unit, not the slot or the name.
            _item.Unit = Data.CurrentUnit;
        }
    }
}
