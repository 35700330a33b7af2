/*
 * Each call returns an Operation that holds a fixed verdict, the role the victim would move to,
 * and the injected action that would apply the change. Nothing changes until the caller calls
 * Perform, and Perform runs the action only when the verdict is Success. Promote runs its checks
 * in a set order: a role above must exist, the initiator must outrank the victim, a move to head
 * is a handover, the new role may not be above the initiator, only one substitution may exist, and
 * high ranks have a seat limit. Demote checks only the first two of these.
 */
using System;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	/// <summary>
	/// Builds promote and demote operations. A member may change only the roles below the member's
	/// own; promoting the substitution to head is the head handing over the clan.
	/// </summary>
	public class ClanChangeRoleOperationFactory : IClanChangeRoleOperationFactory
	{
		private readonly Action<IClanMemberDataProvider> _demote;
		private readonly Action<IClanMemberDataProvider> _promote;
		private readonly Action<IClanMemberDataProvider> _switchSubstitutionAndHead;

		public ClanChangeRoleOperationFactory(Action<IClanMemberDataProvider> demote, Action<IClanMemberDataProvider> promote, Action<IClanMemberDataProvider> switchSubstitutionAndHead)
		{
			_demote = demote;
			_promote = promote;
			_switchSubstitutionAndHead = switchSubstitutionAndHead;
		}

		public IClanChangeRoleOperation Invalid()
		{
			// With no role, action or victim, GetNextRole on this operation gives null and Perform
			// does nothing.
			return new Operation(ClanChangeRoleOperationResult.NotEnoughRights, null, null, null);
		}

		public IClanChangeRoleOperation Promote(IClanDataFull clan, IClanMemberDataProvider initiator, IClanMemberDataProvider victim)
		{
			if (initiator == null || victim == null)
			{
				return Invalid();
			}
			// A null Next is treated as there being no role to promote to. The operation is still
			// built with the victim, so callers can read the null role.
			IClanRole next = victim.Role.Next;
			if (next == null || !initiator.Role.IsGreaterThan(victim.Role))
			{
				return new Operation(ClanChangeRoleOperationResult.NotEnoughRights, next, null, victim);
			}
			// This runs before the rank check below, so a move to head always carries the swap
			// action instead of the plain promote. Only an initiator who is head gets Success.
			if (next.Role == ClanMemberRole.HEAD)
			{
				return new Operation(initiator.Role.Role == ClanMemberRole.HEAD ? ClanChangeRoleOperationResult.Success : ClanChangeRoleOperationResult.NotEnoughRights, next, _switchSubstitutionAndHead, victim);
			}
			if (next.IsGreaterThan(initiator.Role))
			{
				return new Operation(ClanChangeRoleOperationResult.NotEnoughRights, next, null, victim);
			}
			// The clan is read only here and in the seat check below, so a promote that reaches
			// these lines needs a non-null clan.
			if (next.Role == ClanMemberRole.SUBSTITUTION && clan.HasSubstitution())
			{
				return new Operation(ClanChangeRoleOperationResult.SubstitutionAlreadyExists, next, null, victim);
			}
			// A victim already in a high rank keeps a seat it holds. Only a move from a lower rank
			// into the high ranks needs a free seat.
			if (next.IsHighRank && !victim.Role.IsHighRank && !clan.HasFreePlaceInHighRanks())
			{
				return new Operation(ClanChangeRoleOperationResult.NotEnoughPlace, next, null, victim);
			}
			return new Operation(ClanChangeRoleOperationResult.Success, next, _promote, victim);
		}

		public IClanChangeRoleOperation Demote(IClanDataFull clan, IClanMemberDataProvider initiator, IClanMemberDataProvider victim)
		{
			if (initiator == null || victim == null)
			{
				return Invalid();
			}
			IClanRole previous = victim.Role.Previous;
			if (previous == null || !initiator.Role.IsGreaterThan(victim.Role))
			{
				return new Operation(ClanChangeRoleOperationResult.NotEnoughRights, previous, null, victim);
			}
			return new Operation(ClanChangeRoleOperationResult.Success, previous, _demote, victim);
		}

		private class Operation : IClanChangeRoleOperation
		{
			private readonly ClanChangeRoleOperationResult _result;
			private readonly IClanRole _nextRole;
			private readonly Action<IClanMemberDataProvider> _perform;
			private readonly IClanMemberDataProvider _victim;

			public Operation(ClanChangeRoleOperationResult result, IClanRole nextRole, Action<IClanMemberDataProvider> perform, IClanMemberDataProvider victim)
			{
				_result = result;
				_nextRole = nextRole;
				_perform = perform;
				_victim = victim;
			}

			public ClanChangeRoleOperationResult CanBePerformed()
			{
				return _result;
			}

			/// <summary>
			/// Does nothing unless CanBePerformed gives Success.
			/// </summary>
			public void Perform()
			{
				if (_result == ClanChangeRoleOperationResult.Success)
				{
					_perform(_victim);
				}
			}

			public IClanRole GetNextRole()
			{
				return _nextRole;
			}
		}
	}
}
