/*
 * Handles a server response that grants items through a debug command, turning each listed entry
 * into a stored-item candidate and adding it to the current location's storage. The switch reads
 * the extension that matches the entry's type and picks the factory method for it; for chests,
 * craft pieces, views and runes the id is first looked up through DataHelper. Every candidate is
 * created with a count of 1. Entries of an unhandled type are logged as errors and skipped, so the
 * rest of the pack is still processed.
 */
using Sh.Storage;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.ServerInteraction.Commands
{
    public static class DebugCommands
    {
        public static void ProcessGiveoutItem(BaseResponse response)
        {
            // When the current location is not our normal one, the whole response is ignored and
            // no item from it is added.
            if (Game.IsNotOurNormalLocation())
            {
                return;
            }
            var vault = Game.Instance.Location.Storage;
            var pack = response.GetExtension(AddItemResponse.Cmd);
            foreach (var item in pack.ItemList)
            {
                // Stays null for any type the switch does not list, and the check below turns that
                // into a logged skip.
                Storage.StoredItem candidate = null;
                switch (item.Type)
                {
                    case ItemEntry.Types.Type.EQUIPMENT_ITEM:
                        var equipment = item.GetExtension(EquipmentEntry.Ext);
                        candidate = StoredItemFactory.CreateEquipmentCandidate(equipment, 1);
                        break;
                    case ItemEntry.Types.Type.CHEST_ITEM:
                        var chestEntry = item.GetExtension(ChestEntry.Ext);
                        candidate = StoredItemFactory.CreateChestCandidate(DataHelper.Chests.GetChest(chestEntry.ChestId), 1);
                        break;
                    case ItemEntry.Types.Type.CRAFT_PIECE_ITEM:
                        var craftPieceEntry = item.GetExtension(CraftPieceEntry.Ext);
                        candidate = StoredItemFactory.CreateCraftPieceCandidate(
                            DataHelper.Craft.GetCraftPiece(craftPieceEntry.CraftPieceId),
                            1
                        );
                        break;
                    case ItemEntry.Types.Type.GEM_STONE_ITEM:
                        var gemstoneEntry = item.GetExtension(GemstoneItemEntry.Ext);
                        candidate = StoredItemFactory.CreateGemstoneCandidate(gemstoneEntry.Gemstone, 1);
                        break;
                    case ItemEntry.Types.Type.EQUIPMENT_VIEW_ITEM:
                        var viewEntry = item.GetExtension(EquipmentViewEntry.Ext);
                        var view = DataHelper.EquipmentData.GetEquipmentView(viewEntry.ViewId);
                        candidate = StoredItemFactory.CreateEquipmentViewCandidate(view, 1);
                        break;
                    case ItemEntry.Types.Type.RUNE_ITEM:
                        var runeEntry = item.GetExtension(RuneEntry.Ext);
                        var rune = DataHelper.Runes.GetRune(runeEntry.Id);
                        candidate = StoredItemFactory.CreateRuneCandidate(rune, 1);
                        break;
                }
                if (candidate == null)
                {
                    Logger.ErrorFormat("unknown stored candidate {0}!", item);
                    continue;
                }
                Logger.LogFormat("[STORAGE_OPERATION] ADD (Debug command) item {0}, index {1}", candidate.GetItemId(), candidate.Index);
                // The log line is written before Add, so it appears even if adding the candidate
                // fails.
                vault.Add(candidate);
            }
        }
    }
}
