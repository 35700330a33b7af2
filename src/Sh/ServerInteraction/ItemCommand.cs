/*
 * Sends item requests for storage items and unit items: use, sell, equipment views and runes. Each
 * method turns its arguments into the ids the server expects, such as a storage index cast to int,
 * or a unit id with an equipment type and slot. Most requests go through the private Send wrapper,
 * which attaches no response handler. Only SendInsertRune builds its request directly and
 * registers a callback, so only its caller hears of the reply. A rune placement names either a
 * unit's item by equipment type or a storage index, never both.
 */
using System;
using Sh.Settings;
using Sh.Storage;
using Sh.Units;
using EquippedItem = Sh.ServerInteraction.EquipmentPlacement.Types.EquippedItem;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// Items of the storage and of units: using, selling, equipment views and runes. The client
    /// changes its own state itself; these only tell the server.
    /// </summary>
    public static class ItemCommand
    {
        public static void SendUseItem(StoredEquipment equipment, ItemUseActionContext context)
        {
            // A null context, or a context without a unit, sends a null unit id, so the item is
            // used without a target unit.
            int? unitId = context != null && context.unit != null ? context.unit.Id : (int?) null;
            Send(BaseRequest.Types.Type.USE_EQUIPMENT, UseEquipmentRequest.Cmd, new UseEquipmentRequest((int) equipment.Index, unitId));
        }

        public static void SendSellItemFromStorage(StoredItemIndex index, int count)
        {
            // The storage index is cast to int for the message; count is passed as given and is
            // not checked here.
            Send(BaseRequest.Types.Type.SELL_STORAGE_ITEM, SellStorageItemRequest.Cmd, new SellStorageItemRequest((int) index, count));
        }

        public static void SendSellEquipmentFromUnit(Unit unit, EquipmentType equipmentType, int slotIndex, int count)
        {
            // Items on a unit have no storage index. They are named by unit id, equipment type and
            // slot index within that type.
            Send(BaseRequest.Types.Type.SELL_UNIT_EQUIPMENT, SellUnitEquipmentRequest.Cmd, new SellUnitEquipmentRequest(unit.Id, equipmentType, slotIndex, count));
        }

        public static void SendApplyEquipmentView(Unit unit, EquipmentType equipmentType, int unitSlotIndex, int equipmentViewIndex)
        {
            // The unit slot picks the item, and equipmentViewIndex picks the view applied to it.
            Send(BaseRequest.Types.Type.APPLY_EQUIPMENT_VIEW, ApplyEquipmentViewRequest.Cmd,
                new ApplyEquipmentViewRequest(unit.Id, equipmentType, unitSlotIndex, equipmentViewIndex));
        }

        public static void SendRevertEquipmentViewFromUnit(Unit unit, EquipmentType equipmentType, int unitSlotIndex)
        {
            Send(BaseRequest.Types.Type.REVERT_EQUIPMENT_VIEW_FROM_UNIT, RevertEquipmentViewFromUnitRequest.Cmd,
                new RevertEquipmentViewFromUnitRequest(unit.Id, equipmentType, unitSlotIndex));
        }

        public static void SendRevertEquipmentViewFromStorage(int storageIndex)
        {
            Send(BaseRequest.Types.Type.REVERT_EQUIPMENT_VIEW_FROM_STORAGE, RevertEquipmentViewFromStorageRequest.Cmd,
                new RevertEquipmentViewFromStorageRequest(storageIndex));
        }

        /// <summary>
        /// The rune goes into the unit's item of the rune's equipment type.
        /// </summary>
        public static void SendInsertRune(int unitId, StoredRune rune, Action<BaseResponse> onResponse)
        {
            // The target item is found through the rune's group: it is the unit's equipment of the
            // group's equipment type.
            var placement = new EquipmentPlacement(null, new EquippedItem(unitId, rune.GetGroup().EquipmentType));
            var request = new ExtendedGameRequest<InsertRuneRequest>(BaseRequest.Types.Type.INSERT_RUNE, InsertRuneRequest.Cmd,
                new InsertRuneRequest(placement, (int) rune.Index));
            // The callback is registered before Send so that it is in place when the reply
            // arrives. The second argument is left null.
            request.SetAnyResponseCompleteDelegate(onResponse, null);
            ServerConnector.Instance.Send(request);
        }

        public static void SendExtractRuneFromUnit(int unitId, EquipmentType equipmentType)
        {
            // This uses the same request type as SendExtractRuneFromStorage; only which placement
            // argument is set differs.
            Send(BaseRequest.Types.Type.EXTRACT_RUNE, ExtractRuneRequest.Cmd, new ExtractRuneRequest(new EquipmentPlacement(null, new EquippedItem(unitId, equipmentType))));
        }

        public static void SendExtractRuneFromStorage(int storageIndex)
        {
            // Storage-index placement: the unit-item argument is null.
            Send(BaseRequest.Types.Type.EXTRACT_RUNE, ExtractRuneRequest.Cmd, new ExtractRuneRequest(new EquipmentPlacement(storageIndex, null)));
        }

        private static void Send<TRequest>(BaseRequest.Types.Type type, Google.ProtocolBuffers.GeneratedExtensionLite<BaseRequest, TRequest> extension, TRequest request)
            where TRequest : Google.ProtocolBuffers.IMessageLite
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<TRequest>(type, extension, request));
        }
    }
}
