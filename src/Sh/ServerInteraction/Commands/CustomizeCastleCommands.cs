/*
 * Sends the two castle customization actions, applying an item and unlocking an item. Each is a
 * CustomizeCastleItemRequest that holds the customization type and the item id, and the two differ
 * only in their request type code. Neither attaches a callback, so callers get no reply from these
 * methods.
 */
using Google.ProtocolBuffers;
using Sh.Settings;
using UnityEngine;

using Sh.ServerInteraction;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.ServerInteraction.Commands {

    public static class CustomizeCastleCommands {

        public static void SendApplyItem(CustomizeCastleType type, int itemId) {
            var request = new ExtendedGameRequest<CustomizeCastleItemRequest>(BaseRequest.Types.Type.SET_CUSTOMIZE_CASTLE_ITEM, CustomizeCastleItemRequest.Cmd, new CustomizeCastleItemRequest(type, itemId));
            ServerConnector.Instance.Send(request);
        }

        public static void SendUnlockItem(CustomizeCastleType type, int itemId) {
            var request = new ExtendedGameRequest<CustomizeCastleItemRequest>(BaseRequest.Types.Type.UNLOCK_CUSTOMIZE_CASTLE_ITEM, CustomizeCastleItemRequest.Cmd, new CustomizeCastleItemRequest(type, itemId));
            ServerConnector.Instance.Send(request);
        }
    }
}
