/*
 * Chat message for a clan war reward hand-out; it is built with no author and is shown by the clan
 * chest reward carousel view.
 */
using Sh.Chat;
using Sh.UnityUI;
using Sh.Utils;

namespace Sh.Clans.Events
{
	public class ClanChatMessageGiveOutClanReward : BaseClanEventChatMessage
	{
	    private readonly ClanEventGiveOutClanReward _event;

	    public ClanChatMessageGiveOutClanReward( ClanEventGiveOutClanReward data ) : base( data, null )
	    {
            _event = data;
        }

	    public ClanEventGiveOutClanReward Event { get { return _event; } }

	    public override System.Type GetViewType()
	    {
	        return typeof(ChatCarouselItemContentClanChestRewardMessage);
	    }
	}
}
