/*
 * Declares a replay chat message: availability, replay id, attacker and defender with their
 * tooltip contexts, and copied location changes.
 */
using Sh.Chat;
using Sh.ServerInteraction;

namespace Sh.UnityUI
{
	public interface IReplayChatMessage : ISimpleChatMessage, IChatMessage
	{
		bool IsAvailable();
		long GetReplayId();
		CharacterWithClanInfo GetAttacker();
		CharacterWithClanInfo GetDefender();
		CharacterTooltipContext CreateAttackerTooltipContext();
		CharacterTooltipContext CreateDefenderTooltipContext();
		CopiedLocationChanges GetCopiedLocationChanges();
	}
}
