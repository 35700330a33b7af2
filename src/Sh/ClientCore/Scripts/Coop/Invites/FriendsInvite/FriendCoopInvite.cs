/*
 * Wraps one friend from a find-friends response, plus any invite already sent to them, as a row of
 * the coop friend invite list. Name, level, power and online status are read live from the
 * friend's character record. The invite state is dropped once the re-invite interval has passed
 * since a refusal, which is checked on construction and on each Refused read, so the friend can be
 * invited again.
 */
using System;
using Sh.ServerInteraction;
using Sh.Coop.Invites;

namespace Sh.ClientCore.Scripts.Coop.Invites.FriendsInvite
{
	public class FriendCoopInvite : IFriendCoopInvite
	{
		int _sortIndex;
		readonly FindFriendsResponse.Types.SocialFriend _friend;
		/// <summary>
		/// Null means no invite is outstanding. A nonzero RefuseTime on it marks a refusal.
		/// </summary>
		FriendInviteState _invite;
		readonly Action<int> _sendInviteAction;

		public FriendCoopInvite(int sortId, FindFriendsResponse.Types.SocialFriend friend, FriendInviteState invite, Action<int> sendAction)
		{
			_sortIndex = sortId;
			_friend = friend;
			_invite = invite;
			_sendInviteAction = sendAction;
			RefreshRefused();
		}

		Character Player
		{
			get { return _friend.FriendInfo.Character; }
		}

		public int SortOrder
		{
			get { return _sortIndex; }
		}

		public int Level
		{
			get { return _friend.FriendInfo.Character.Level; }
		}

		public string AccountId
		{
			get { return _friend.Account; }
		}

		public ClanInfo ClanInfo
		{
			get { return _friend.FriendInfo.ClanInfo; }
		}

		public string Name
		{
			get { return Player.Name; }
		}

		public bool Online
		{
			get { return Player.IsOnline; }
		}

		public int Power
		{
			get { return Player.Power; }
		}

		public bool InviteSent
		{
			get { return _invite != null; }
		}

		public bool Refused
		{
			get
			{
				// Clears an expired refusal before answering, so an old refusal reads as not
				// refused and InviteSent turns false. Example: refuse time 1000, interval 300 and
				// server time 1301 give 1000 < 1001, and then 1301 > 1300 drops the invite.
				if(_invite != null && RefuseTime > 0 && RefuseTime < GameTime.ServerTime - ReInviteInterval)
					RefreshRefused();
				return InviteSent && RefuseTime > 0;
			}
		}

		void RefreshRefused()
		{
			// A zero refuse time means no refusal or no invite, so nothing can expire.
			if(RefuseTime == 0) return;
			var interval = ReInviteInterval;
			if(_invite != null && GameTime.ServerTime > _invite.RefuseTime + interval)
				_invite = null;
		}

		public int ReInviteInterval
		{
			get { return DataHelper.Coop.GetReInviteTime(); }
		}

		public Character Character
		{
			get { return Player; }
		}

		public int RefuseTime
		{
			get { return _invite == null ? 0 : _invite.RefuseTime; }
		}

		public void SetOrder(int i)
		{
			_sortIndex = i;
		}

		public Action<int> OnSendInviteAction
		{
			get { return _sendInviteAction; }
		}

		public int PlayerId
		{
			get { return Player.Id; }
		}

		public int ThroneGrade
		{
			get { return Player.Throne; }
		}

		public AccountType AccountType
		{
			get { return _friend.AccountType; }
		}
	}
}
