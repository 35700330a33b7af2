/*
 * Clan gift posted by a member, shown in chat with the initiator as author.
 */
using Sh.Chat;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;

using UnityEngine;

namespace Sh.Clans.Events
{
	public class ClanEventClanGift : AbstractClanEvent
	{
		public ClanEventClanGift(ClanGiftEvent concreteEvent, ClanEventParticipant initiator, BaseClanEvent serverData) : base(serverData, initiator)
		{
			ClanGift = concreteEvent;
		}

		public ClanGiftEvent ClanGift { get; private set; }

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
			// Running it removes clan gift events with the same gift id through the event list.
			context.ClanEvents.RemoveClanGiftsById(ClanGift.Id);
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return new ClanChatMessageClanGift(this, new ClanChatMessageAuthor(Initiator));
		}

		public bool GiftsExpired()
		{
			// The gifts count as used up once the remaining amount is 0.
			return ClanGift.Amount == 0;
		}

		public bool IsMyGift()
		{
			return ClanGift.Giver == Game.Id;
		}
	}
}
