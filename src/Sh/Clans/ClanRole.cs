using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Clans
{
	/// <summary>
	/// A clan role from the clan settings, with the clan's own alias for its name. Roles are linked
	/// to their neighbours: Next is the role a promotion gives, Previous the one a demotion gives.
	/// </summary>
	public class ClanRole : IMutableRole
	{
		private readonly GlobalClanSettings.Types.ClanRoleDefinition _definition;
		private string _alias;

		public ClanRole(GlobalClanSettings.Types.ClanRoleDefinition definition, string alias)
		{
			_definition = definition;
			_alias = alias;
		}

		protected void SetPreviousAndNext(IClanRole previous, IClanRole next)
		{
			Previous = previous;
			Next = next;
		}

		private GlobalClanSettings.Types.RoleAuthorities Authorities
		{
			get { return _definition.Authorities ?? GlobalClanSettings.Types.RoleAuthorities.DefaultInstance; }
		}

		public ClanMemberRole Role { get { return _definition.Role; } }
		public bool CanInviteAndAcceptNewMembers { get { return Authorities.CanInviteAndAcceptNewMembers; } }
		public bool CanEditSquad { get { return Authorities.CanEditClanWarsMap; } }
		public int Order { get { return _definition.Priority; } }
		public bool CanSetMessageOfTheDay { get { return Authorities.CanSetMessageOfTheDay; } }
		public bool CanDistributeRewards { get { return Authorities.CanDistributeClanRewards; } }

		/// <summary>
		/// Every role above the plain soldier counts against the high ranks limit.
		/// </summary>
		public bool IsHighRank { get { return Role != ClanMemberRole.SOLDIER && Role != ClanMemberRole.NO_ROLE; } }
		public IClanRole Next { get; private set; }
		public IClanRole Previous { get; private set; }
		public string LocalizedName { get { return HasAlias ? _alias : DefaultLocalizedName; } }
		public bool CanStartAndCancelClanWar { get { return Authorities.CanStartAndCancelClanWars; } }
		public bool CanEditClanWarMap { get { return Authorities.CanEditClanWarsMap; } }
		public bool CanSendAndEditClanWarMessage { get { return Authorities.CanEditClanWarsMap; } }

		/// <summary>
		/// Only a higher role may remove someone from a squad.
		/// </summary>
		public bool CanKickFromSquad(IClanRole targetRole)
		{
			return CanEditSquad && IsGreaterThan(targetRole);
		}

		public bool IsGreaterThan(IClanRole other)
		{
			return Order > other.Order;
		}

		public bool HasAlias { get { return !string.IsNullOrEmpty(_alias); } }
		public string DefaultLocalizedName { get { return Localization.Get(_definition.Name); } }

		public IClanRole Clone()
		{
			var clone = new ClanRole(_definition, _alias);
			clone.SetPreviousAndNext(Previous, Next);
			return clone;
		}

		public void SetAlias(string alias)
		{
			_alias = alias;
		}
	}
}
