/*
 * Base types for client-side clan events that wrap a server record. The participantless base
 * exposes the record's Id and CreateTime and has init and dispose hooks that do nothing; the
 * derived base adds an initiator participant. Subclasses supply their runtime behaviour and the
 * chat message they produce.
 */
using Sh.Chat;
using Sh.ServerInteraction;
using Sh.Utils;

namespace Sh.Clans
{
	public abstract class AbstractClanEvent : AbstractClanEventWithoutParticipant
	{
		private readonly ClanEventParticipant _initiator;

		protected AbstractClanEvent(BaseClanEvent serverData, ClanEventParticipant initiator) : base(serverData)
		{
			_initiator = initiator;
		}

		public ClanEventParticipant Initiator { get { return _initiator; } }
	}

	public abstract class AbstractClanEventWithoutParticipant : IClanEvent
	{
		private readonly BaseClanEvent _serverData;

		protected AbstractClanEventWithoutParticipant(BaseClanEvent serverData)
		{
			_serverData = serverData;
		}

		public long Id { get { return _serverData.Id; } }
		public int CreateTime { get { return _serverData.CreateTime; } }

		/// <summary>
		/// Events never expire by default; subclasses override this with time or state checks.
		/// </summary>
		public virtual bool IsExpired()
		{
			return false;
		}

		public virtual void PerformOnInit(ClanEventPerformContext context)
		{
		}

		public virtual void Dispose(ClanEventPerformContext context)
		{
		}

		public abstract void PerformOnRuntime(ClanEventPerformContext context);

		public abstract IChatMessage CreateClanChatMessage();
	}
}
