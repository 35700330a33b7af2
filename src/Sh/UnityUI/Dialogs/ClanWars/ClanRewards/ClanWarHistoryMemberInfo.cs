using Sh.Clans;
using Sh.Clans.ClanResource;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
	/// <summary>
	/// A clan member as the last season's summary shows them: the member's own data, but the clan
	/// resources and donations of that season (from the reward pretender). A member without a
	/// pretender did nothing for the season and shows zeros.
	/// </summary>
	public class ClanWarHistoryMemberInfo : IClanMemberDataProvider
	{
		private readonly IClanMemberDataProvider _member;
		private readonly PretenderForClanReward _pretender;

		public ClanWarHistoryMemberInfo(IClanMemberDataProvider member, PretenderForClanReward pretender)
		{
			_member = member;
			_pretender = pretender;
		}

		public PretenderForClanReward Pretender { get { return _pretender; } }

		public int ClanResources { get { return _pretender != null ? _pretender.GetClanResources() : 0; } }
		public int Donations { get { return _pretender != null ? _pretender.GetDonates() : 0; } }
		public string Name { get { return _member.Name; } }
		public int Level { get { return _member.Level; } }
		public int Rating { get { return _member.Rating; } }
		public IClanRole Role { get { return _member.Role; } }
		public int GameId { get { return _member.GameId; } }
		public int ClanId { get { return _member.ClanId; } }
		public int JoinTime { get { return _member.JoinTime; } }
		public bool IsOnline { get { return _member.IsOnline; } }
	}
}
