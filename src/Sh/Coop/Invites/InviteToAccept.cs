/*
 * Records an incoming coop invite's type, initiator and start time, plus a flag that is set once
 * acceptance is sent and never reset.
 */
using Sh.ServerInteraction;

namespace Sh.Coop.Invites
{
	public class InviteToAccept
	{
		public InviteToAccept(CoopInviteType inviteType, int initiatorId, int startTime)
		{
			InviteType = inviteType;
			InitiatorId = initiatorId;
			StartTime = startTime;
		}

		public CoopInviteType InviteType { get; private set; }

		public int InitiatorId { get; private set; }

		public int StartTime { get; private set; }

		public bool AcceptSent { get; private set; }

		public void SendAcceptance()
		{
			AcceptSent = true;
		}
	}
}
