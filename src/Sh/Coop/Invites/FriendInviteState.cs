/*
 * Two small records for friend coop invites. The first is the invite sent to a friend, whose
 * refuse time can be updated. The second is an invite received from a friend, which can be
 * refreshed from the server or marked refused locally.
 */
using Sh.ServerInteraction;

namespace Sh.Coop.Invites
{
	public class FriendInviteState
	{
		public FriendInviteState(int friendId, int refuseTime)
		{
			FriendId = friendId;
			RefuseTime = refuseTime;
		}

		public int FriendId { get; private set; }

		public int RefuseTime { get; private set; }

		public void Refresh(int refuseTime)
		{
			RefuseTime = refuseTime;
		}
	}

	public class InviteFromFriend
	{
		public InviteFromFriend(int time, CharacterWithClanInfo friend, string message, int power)
		{
			Time = time;
			Friend = friend;
			Message = message;
			SquadPower = power;
		}

		public int Time { get; private set; }

		public CharacterWithClanInfo Friend { get; private set; }

		public string Message { get; private set; }

		public bool Refused { get; private set; }

		public int SquadPower { get; private set; }

		public void SetRefused()
		{
			Refused = true;
		}

		/// <summary>
		/// Only the time and message change here; the friend, squad power and refused flag stay as
		/// they were.
		/// </summary>
		public void Refresh(FriendInvite invite)
		{
			Time = invite.Time;
			Message = invite.Message;
		}
	}
}
