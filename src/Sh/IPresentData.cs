/*
 * Received-present data layered on the static present data. It adds a description, the sender and
 * how visible the sender is, the send time, an entry id and a flag for ignoring the reward.
 */
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh
{
    public interface IPresentData : IPresenterStaticData
    {
        string GetDescription();

        CharacterWithClanInfo GetSender();

        ReceievedPresentEntry.Types.VisibilityState GetSenderVisibilityState();

        int GetSendTime();

        bool IgnoreRewardNeeded();

        int GetEntryId();
    }
}
