/*
 * ClanData wraps the server ClanInfo and builds a table of role objects from it each time the info
 * is set. ClanDataFull adds a roster built from Characters, and it looks up each member's role in
 * that same table. For this reason SetInfo must run before SetMembers, which is the order the
 * constructor and Update use. Role types missing from the table resolve to
 * DataHelperClans.RoleError, never to null.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	/// <summary>
	/// A clan summary built over the server ClanInfo, with the clan's roles (aliases included).
	/// </summary>
	public class ClanData : IClanData
	{
		protected ClanInfo Info;
		private Dictionary<ClanMemberRole, IClanRole> _roles;

		public ClanData(ClanInfo info)
		{
			SetInfo(info);
		}

		protected void SetInfo(ClanInfo info)
		{
			Info = info;
			// The role table is rebuilt from the info each time the info is replaced.
			_roles = DataHelper.Clans.CreateRolesForClan(info);
		}

		public int Id { get { return Info.Id; } }
		public string Name { get { return Info.Name; } }
		public int Rating { get { return Info.Rating; } }
		public ClanInfo.Types.ClanEmblem Emblem { get { return Info.Standard; } }
		public string Description { get { return Info.Description; } }
		public virtual int MembersCount { get { return Info.MembersCount; } }
		/// <summary>
		/// The member cap comes from game settings, not from the clan info.
		/// </summary>
		public int MaxMembersCount { get { return DataHelper.Clans.MaxClanMembersCount; } }
		public ClanInvitePolicy InvitePolicy { get { return Info.InvitePolicy; } }
		public int MinRatingToJoin { get { return Info.MinRatingToJoin; } }
		public Settings.Locale Locale { get { return DataHelper.Locales.GetLocale(Info.LocaleId); } }
		public int ClanWarRating { get { return Info.ClanWarRating; } }

		public ClanInfo AsProto()
		{
			return Info;
		}

		public bool IsFull()
		{
			return MembersCount >= MaxMembersCount;
		}

		public IClanRole GetRole(ClanMemberRole roleType)
		{
			IClanRole role;
			return _roles.TryGetValue(roleType, out role) ? role : DataHelperClans.RoleError;
		}

		public IClanRole DefaultRole { get { return GetRole(ClanMemberRole.SOLDIER); } }

		public void ChangeRoleAlias(ClanMemberRole roleType, string extensionEventAlias)
		{
			// Only roles that implement IMutableRole take an alias. For any other role, including
			// a fallback, the call does nothing.
			var role = GetRole(roleType) as IMutableRole;
			if (role != null)
			{
				role.SetAlias(extensionEventAlias);
			}
		}

		public virtual IClanDataFull ConvertToFullInfo()
		{
			// The roster starts empty, so MembersCount on the result falls back to the count in
			// the info.
			return new ClanDataFull(Info, new List<Character>());
		}

		public IList<IClanRole> GetAllRoles()
		{
			return _roles.Values.OrderBy(role => role.Order).ToList();
		}

		/// <summary>
		/// Higher rating first, then higher clan war rating, then lower id.
		/// </summary>
		public static int SortClansByRatings(IClanData x, IClanData y)
		{
			// Comparing y to x sorts in descending order. For example, ratings 500 and 300 put 500
			// first. With equal rating and war rating, ids 4 and 9 put 4 first.
			int result = y.Rating.CompareTo(x.Rating);
			if (result == 0)
			{
				result = y.ClanWarRating.CompareTo(x.ClanWarRating);
			}
			return result != 0 ? result : x.Id.CompareTo(y.Id);
		}
	}

	/// <summary>
	/// A clan with its member roster. The player's own clan is kept as one object and updated in
	/// place, so dialogs holding it see the changes.
	/// </summary>
	public class ClanDataFull : ClanData, IClanDataFull
	{
		private readonly List<ClanMember> _members = new List<ClanMember>();

		public ClanDataFull(ClanInfo info, IList<Character> members) : base(info)
		{
			// By this point the base constructor has already built the role table that SetMembers
			// reads.
			SetMembers(members);
		}

		public static ClanDataFull CreateEmptyFullClan()
		{
			return new ClanDataFull(ClanInfo.DefaultInstance, new List<Character>());
		}

		private void SetMembers(IList<Character> members)
		{
			_members.Clear();
			foreach (Character character in members)
			{
				// A character without clan member data is left out of the roster.
				if (!character.HasClanMember)
				{
					continue;
				}
				_members.Add(new ClanMember(GetRole(character.ClanMember.ClanMemberRole), character, character.ClanMember.HasClanChest ? character.ClanMember.ClanChest : null, character.ClanMember.JoinTime));
			}
		}

		/// <summary>
		/// Without a roster (a clan from a search) the count comes from the clan info.
		/// </summary>
		public override int MembersCount { get { return _members.Count > 0 ? _members.Count : base.MembersCount; } }

		public int OnlineMembersCount { get { return _members.Count(member => member.IsOnline); } }

		public IEnumerable<IClanMemberDataProvider> Members { get { return _members.Cast<IClanMemberDataProvider>(); } }

		public bool HasFreePlaceInHighRanks()
		{
			// Seats are counted over the roster, so a clan without a roster always reports a free
			// seat when the limit is above zero.
			return _members.Count(member => member.Role.IsHighRank) < DataHelper.Clans.MaxHighRanksCount;
		}

		public IClanMemberDataProvider GetMember(int characterId)
		{
			return _members.FirstOrDefault(member => member.GameId == characterId);
		}

		public bool HasSubstitution()
		{
			return _members.Any(member => member.Role.Role == ClanMemberRole.SUBSTITUTION);
		}

		public bool ContainsMember(int characterId)
		{
			return _members.Any(member => member.GameId == characterId);
		}

		public override IClanDataFull ConvertToFullInfo()
		{
			return this;
		}

		public void Update(ClanInfo info, IList<Character> members)
		{
			SetInfo(info);
			SetMembers(members);
		}

		public void Edit(EditClanInfo newInfo)
		{
			// Only the info changes here. The role table and roster stay as they are.
			Info = newInfo.ApplyTo(Info);
		}

		public void AddMember(ClanMember member)
		{
			// Removing first keeps each GameId in the roster at most once, so adding a known
			// member replaces that member.
			RemoveMember(member.GameId);
			_members.Add(member);
		}

		public void RemoveMember(int gameId)
		{
			_members.RemoveAll(member => member.GameId == gameId);
		}
	}
}
