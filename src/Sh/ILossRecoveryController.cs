/*
 * Controls recovery after a lost battle. It covers availability set by the server, a check and a
 * perform step that both take battle data and a result, waiting for a reward, reload after
 * unpause, and an event raised when performing fails.
 */
using System;
using Sh.Battle;
using Sh.ServerInteraction;

namespace Sh
{
    public interface ILossRecoveryController
    {
        event Action OnPerformFailed;

        void SetAvailableByServer();

        bool ShouldReloadAfterUnpause();

        bool IsWaitingForReward();

        void SetWaitingForRewardComplete();

        bool IsAvailable(BattleData battleData, BattleResult result);

        void Perform(BattleData battleData, BattleResult result);

        /// <summary>
        /// Dispose is declared here directly rather than through IDisposable, so a using statement
        /// cannot take this interface.
        /// </summary>
        void Dispose();
    }
}
