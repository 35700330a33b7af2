/*
 * Builds gemstone requests and sends them to the server without waiting for a reply. The one
 * response handled here, a modification result, is passed on to the open result dialog. Requests
 * that act on a single gemstone describe it through GetPlacement, which picks one of three
 * mutually exclusive shapes by where the gem sits. Insertion describes the target equipment
 * itself: by unit and equipment type when a unit is given, otherwise by storage index. Every
 * request goes out through the private Send wrapper, which pairs the request type with its
 * protobuf extension.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Storage;
using Sh.Units;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.Dialogs.Gemstones.ModificationGemstone;
using Resources = Sh.Settings.Resources;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// Gemstones: experience, modification, insertion into equipment, and the gemstone room's
    /// diffusion of craft pieces. A gemstone is told to the server by where it is: in the
    /// storage, or in a slot of an equipment on a unit or in the storage.
    /// </summary>
    public static class GemstonesCommands
    {
        public static void SendAddGemstoneExperienceRequest(GemstoneData gemstone, Resources experienceResources, Resources price)
        {
            // The placement tells the server which gem gains experience; the experience resources
            // and the price are passed through unchanged.
            Send(BaseRequest.Types.Type.ADD_GEMSTONE_EXPERIENCE, AddGemstoneExperienceRequest.Cmd,
                new AddGemstoneExperienceRequest(GetPlacement(gemstone), experienceResources, price));
        }

        public static void SendGemstoneModificationRequest(GemstoneData gemstone, StoredItemIndex secondGemstoneIndex, ResourceType? gemScrollType)
        {
            // The first gem goes by placement, but the second is named only by its storage index,
            // cast to int. A null gemScrollType is passed through as it is.
            Send(BaseRequest.Types.Type.GEMSTONE_MODIFICATION, GemstoneModificationRequest.Cmd,
                new GemstoneModificationRequest(GetPlacement(gemstone), (int) secondGemstoneIndex, gemScrollType));
        }

        public static void SendInsertGemstoneRequest(Unit unit, StoredEquipment equipment, List<GemstoneData> gemstones)
        {
            // With a unit, the target is the item of that equipment type the unit wears; with no
            // unit, it is the storage item at the equipment's index. Exactly one of the two
            // placement arguments is set, and equipment is dereferenced on both branches.
            var placement = unit != null
                ? new EquipmentPlacement(null, new EquipmentPlacement.Types.EquippedItem(unit.Id, equipment.Description.Type))
                : new EquipmentPlacement((int) equipment.Index, null);
            var inserted = new List<InsertGemstoneRequest.Types.InsertGemstone>();
            foreach (GemstoneData gemstone in gemstones)
            {
                // Each entry pairs the gem's storage index with the target slot id from
                // GetEquipmentSlotId, whereas GetPlacement uses GetEquipmentSlotIndex. An empty
                // gemstones list still sends a request with no entries.
                inserted.Add(new InsertGemstoneRequest.Types.InsertGemstone((int) gemstone.Gemstone.Index, gemstone.GetEquipmentSlotId()));
            }
            Send(BaseRequest.Types.Type.INSERT_GEMSTONE, InsertGemstoneRequest.Cmd, new InsertGemstoneRequest(placement, inserted));
        }

        public static void SendStartCraftPieceDefuseRequest(int gemstoneRoomId, Resources price, IList<DiffuseCraftPiecesRequest.Types.CraftPieceIndex> craftPieces)
        {
            // Diffusion is started in the given gemstone room, with the price and craft-piece list
            // exactly as the caller built them.
            Send(BaseRequest.Types.Type.START_CRAFT_PIECE_DIFFUSE, DiffuseCraftPiecesRequest.Cmd,
                new DiffuseCraftPiecesRequest(gemstoneRoomId, price, craftPieces));
        }

        public static void SendCompleteCraftPieceDiffuseRequest(int gemstoneRoomId, int? forceCost)
        {
            // forceCost may be null and is passed through without a check.
            Send(BaseRequest.Types.Type.COMPLETE_CRAFT_PIECE_DIFFUSE, CompleteCraftPieceDiffuseRequest.Cmd,
                new CompleteCraftPieceDiffuseRequest(gemstoneRoomId, forceCost));
        }

        /// <summary>
        /// The modification's result goes to the open result dialog.
        /// </summary>
        public static void ProcessGemstoneModificationResponce(BaseResponse response)
        {
            GemstoneModificationResultResponse result = response.GetExtension(GemstoneModificationResultResponse.Cmd);
            // The result is handed to the ModificationGemstoneResultDialog through the GUI
            // manager; nothing in this class keeps it.
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<ModificationGemstoneResultDialog>(dialog => dialog.SetModificationResult(result));
        }

        private static GemstonePlacement GetPlacement(GemstoneData gemstone)
        {
            // In each of the three shapes exactly one of the three constructor arguments is
            // non-null. A gem lying loose in the storage is named by its own storage index.
            if (!gemstone.IsInEquipment())
            {
                return new GemstonePlacement((int) gemstone.Gemstone.Index, null, null);
            }
            if (gemstone.Unit != null)
            {
                // For a gem in equipment worn by a unit, the location is the unit id, the
                // equipment's type and the slot index within that equipment.
                return new GemstonePlacement(null, new GemstonePlacement.Types.EquippedItemSlot(gemstone.Unit.Id, gemstone.Equipment.Description.Type,
                    gemstone.GetEquipmentSlotIndex()), null);
            }
            // The equipment itself lies in the storage, so the location is its storage index plus
            // the slot index.
            return new GemstonePlacement(null, null, new GemstonePlacement.Types.StorageItemSlot((int) gemstone.Equipment.Index, gemstone.GetEquipmentSlotIndex()));
        }

        private static void Send<TRequest>(BaseRequest.Types.Type type, Google.ProtocolBuffers.GeneratedExtensionLite<BaseRequest, TRequest> extension, TRequest request)
            where TRequest : Google.ProtocolBuffers.IMessageLite
        {
            // No response handler is attached here, so the caller gets no callback for these
            // requests.
            ServerConnector.Instance.Send(new ExtendedGameRequest<TRequest>(type, extension, request));
        }
    }
}
