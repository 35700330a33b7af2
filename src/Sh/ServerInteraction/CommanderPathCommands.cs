/*
 * Asks the server to unlock one commander path slot and runs a callback only when the answer is a
 * slot reward. Granting the reward is a separate step that reads that answer.
 */
using System;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// A commander path's prize slot: unlocked on the server, its reward given when the answer
    /// comes.
    /// </summary>
    public static class CommanderPathCommands
    {
        public static void UnlockPrize(int commanderPathId, int slotId, Action onSuccess)
        {
            var request = new ExtendedGameRequest<UnlockCommanderPathSlotRequest>(BaseRequest.Types.Type.UNLOCK_COMMANDER_PATH_SLOT,
                UnlockCommanderPathSlotRequest.Cmd, new UnlockCommanderPathSlotRequest(commanderPathId, slotId));
            // An answer of any other type calls nothing, and so does a null onSuccess. No error
            // handler is given.
            request.SetAnyResponseCompleteDelegate(response =>
            {
                if (response.Type == BaseResponse.Types.Type.COMMANDER_PATH_SLOT_REWARD && onSuccess != null)
                {
                    onSuccess();
                }
            }, null);
            ServerConnector.Instance.Send(request);
        }

        public static void ProcessUnlockReward(BaseResponse response)
        {
            CommanderPathSlotRewardResponse reward = response.GetExtension(CommanderPathSlotRewardResponse.Cmd);
            // The single reward is wrapped in a one-element array to fit Give.
            RewardsManager.Give(new[] { reward.Reward });
        }
    }
}
