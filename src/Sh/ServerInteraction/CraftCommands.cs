/*
 * Builds craft requests and sends them to the server through ServerConnector. These requests start
 * a craft in a workshop room, complete it, or disenchant items from storage, which may be
 * equipment, an equipment view or a gemstone. Only completion attaches its own response handler.
 * On success it passes the reported craft element and rewards to the given workshop; on an error
 * or an unexpected response type it logs and hides any active craft dialog. ProcessCompleteCraft
 * separately handles a complete-craft BaseResponse by granting its rewards, unless the game is not
 * in its normal location.
 */
using Sh.Rooms;
using Sh.Settings;
using static Sh.Settings.CraftRules.Types;
using Sh.UnityUI.Craft;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;

namespace Sh.ServerInteraction
{
    public static class CraftCommands
    {
        #region Send

        /// <summary>
        /// Sends the same request as SendStartCraft, except that the request also carries
        /// additionalPieceId.
        /// </summary>
        public static void SendStartCraftWithAdditionalCraftPiece(int workshopRoomId, int craftElementId, int additionalPieceId)
        {
            StartCraftRequest request = new StartCraftRequest(workshopRoomId, craftElementId, additionalPieceId);
            ServerConnector.Instance.Send(new ExtendedGameRequest<StartCraftRequest>(
                BaseRequest.Types.Type.START_CRAFT,
                StartCraftRequest.Cmd,
                request));
        }

        public static void SendStartCraft(int workshopRoomId, int craftElementId)
        {
            StartCraftRequest request = new StartCraftRequest(workshopRoomId, craftElementId);
            ServerConnector.Instance.Send(new ExtendedGameRequest<StartCraftRequest>(
                BaseRequest.Types.Type.START_CRAFT,
                StartCraftRequest.Cmd,
                request));
        }

        /// <summary>
        /// forceCost defaults to 0 and goes into the request unchanged. The workshop is captured by
        /// the success handler, so a null workshop means that handler does nothing.
        /// </summary>
        public static void SendCompeteCraft(int workshopRoomId, WorkshopRoomStateHolder workshop, int forceCost = 0)
        {
            var request = new ExtendedGameRequest<CompleteCraftRequest>(
                BaseRequest.Types.Type.COMPLETE_CRAFT,
                CompleteCraftRequest.Cmd,
                new CompleteCraftRequest(workshopRoomId, forceCost)
            );

            request.SetCustomCompleteDelegate<CompleteCraftResponse>(
                CompleteCraftResponse.Cmd,
                response => {
                    // This check runs when the response arrives, not when the request is sent. If
                    // the location is gone by then, or the workshop is null, the workshop is not
                    // notified of the element or its rewards.
                    if (Game.LocationExists() && workshop != null)
                    {
                        CraftElement elementInfo = DataHelper.Craft.GetCraftElement(response.CraftElementId);
                        var rewards = response.RewardsList;
                        workshop.NotifyCompleteCraft(elementInfo, rewards);
                    }
                },
                ProcessCompleteCraftErrorDelegate,
                anotherResponse => ProcessCompleteCraftErrorDelegate("unexpected response " + anotherResponse.Type)
            );

            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// Shared by both failure paths of SendCompeteCraft, so an error and an unexpected response
        /// behave alike.
        /// </summary>
        private static void ProcessCompleteCraftErrorDelegate(string error)
        {
            global::Sh.Utils.Log.Logger.Error("ProcessCompleteCraft handler: " + error);
            (Main.Instance.GuiManager as IDialogsManager).TryPerformActionOnActiveDialog<CraftDialog>(dialog =>
            {
                dialog.Hide(false);
            });
        }
        #endregion

        #region Process
        /// <summary>
        /// Process complete craft response.
        /// </summary>
        public static void ProcessCompleteCraft(BaseResponse response)
        {
            // Returning here skips reading the extension, so no rewards are given outside the
            // normal location.
            if (Game.IsNotOurNormalLocation())
            {
                return;
            }

            var completeCraftResponse = response.GetExtension(CompleteCraftResponse.Cmd);
            RewardsManager.GiveWithoutCheck(completeCraftResponse.RewardsList);
        }
        #endregion

        #region Disenchant

        public static void SendDisenchant(int storageIndex, int count, DisenchantRequest.Types.EquipmentWrapper equipment)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<DisenchantRequest>(
                BaseRequest.Types.Type.DISENCHANT,
                DisenchantRequest.Cmd,
                new DisenchantRequest(storageIndex, count, equipment)));
        }

        public static void SendDisenchant(int storageIndex, int count, GemstoneEntry gemstone)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<DisenchantRequest>(
                BaseRequest.Types.Type.DISENCHANT,
                DisenchantRequest.Cmd,
                new DisenchantRequest(storageIndex, count, null, _gemstone: gemstone)));
        }

        public static void SendDisenchant(int storageIndex, int count, DisenchantRequest.Types.EquipmentViewWrapper equipmentView)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<DisenchantRequest>(
                BaseRequest.Types.Type.DISENCHANT,
                DisenchantRequest.Cmd,
                new DisenchantRequest(storageIndex, count, null, _equipmentView: equipmentView)));
        }
        #endregion
    }
}
