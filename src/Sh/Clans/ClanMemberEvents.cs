using Sh.Chat;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	/// <summary>
	/// A member left the clan or was removed from it: the member is taken off the roster.
	/// </summary>
	public abstract class ClanEventRemovingFromClan : AbstractClanEvent
	{
		private readonly ClanEventParticipant _target;

		protected ClanEventRemovingFromClan(ClanEventParticipant target, ClanEventParticipant initiator, BaseClanEvent serverData) : base(serverData, initiator)
		{
			_target = target;
		}

		public ClanEventParticipant Target { get { return _target; } }

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
			context.Clan.RemoveMember(_target.GameId);
			context.EventsDispatcher.CallClanDataChanged(context.Clan);
		}
	}

	public class ClanEventLeaveClan : ClanEventRemovingFromClan
	{
		public ClanEventLeaveClan(ClanEventParticipant target, ClanEventParticipant initiator, BaseClanEvent serverData) : base(target, initiator, serverData)
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return new ClanChatMessageMultiUse(ClanChatMessageMultiUse.UseType.Leave, this, Target, Initiator);
		}
	}

	/// <summary>
	/// A character joined the clan: the member is added to the roster.
	/// </summary>
	public class ClanEventNewMember : AbstractClanEvent
	{
		private readonly ClanMember _member;
		private readonly ClanEventParticipant _target;

		public ClanEventNewMember(ClanMember member, ClanEventParticipant initiator, BaseClanEvent serverData) : base(serverData, initiator)
		{
			_member = member;
			_target = ClanEventParticipant.CreateFromCharacter(member.Character, member.Role);
		}

		public ClanMember Member { get { return _member; } }

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
			context.Clan.AddMember(_member);
			context.EventsDispatcher.CallClanDataChanged(context.Clan);
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return new ClanChatMessageMultiUse(ClanChatMessageMultiUse.UseType.NewMember, this, _target, Initiator);
		}
	}

	/// <summary>
	/// A member was promoted or demoted. When the member is the player, the player's role changes
	/// too.
	/// </summary>
	public class ClanEventRoleChanged : AbstractClanEvent
	{
		private readonly ClanEventParticipant _target;
		private readonly IClanRole _newRole;

		public ClanEventRoleChanged(Character target, RoleChangedEvent data, ClanEventParticipant initiator, BaseClanEvent serverData, IClanManager clanManager) : base(serverData, initiator)
		{
			IClanDataFull clan = clanManager.GetPlayerClanSafe();
			_newRole = clan.GetRole(data.TargetRoleAfter);
			_target = ClanEventParticipant.CreateFromCharacter(target, clan.GetRole(data.TargetRoleBefore), _newRole);
		}

		public ClanEventParticipant Target { get { return _target; } }

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
			var member = context.Clan.GetMember(_target.GameId) as ClanMember;
			if (member != null)
			{
				member.ChangeRole(_newRole);
			}
			if (_target.IsPlayer)
			{
				context.UpdatePlayerRole(_newRole);
			}
			context.EventsDispatcher.CallClanDataChanged(context.Clan);
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return new ClanChatMessageMultiUse(ClanChatMessageMultiUse.UseType.ChangeRole, this, _target, Initiator);
		}
	}

	/// <summary>
	/// A role got a new alias. The clan info read on load already holds it, so only runtime events
	/// change the role.
	/// </summary>
	public class ClanEventRoleAliasChanged : AbstractClanEventWithoutParticipant
	{
		private readonly ChangeRoleAliasEvent _data;

		public ClanEventRoleAliasChanged(BaseClanEvent serverData) : base(serverData)
		{
			_data = serverData.GetExtension<ChangeRoleAliasEvent>(ChangeRoleAliasEvent.Event);
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
			context.Clan.ChangeRoleAlias(_data.Role, _data.Alias);
			context.EventsDispatcher.CallClanDataChanged(context.Clan);
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return null;
		}
	}

	/// <summary>
	/// The clan's message of the day. Events are performed oldest first, so the newest message
	/// stays.
	/// </summary>
	public class ClanEventMessageOfTheDay : AbstractClanEventWithoutParticipant
	{
		private readonly string _text;

		public ClanEventMessageOfTheDay(BaseClanEvent serverData) : base(serverData)
		{
			MessageOfTheDayEvent data = serverData.GetExtension<MessageOfTheDayEvent>(MessageOfTheDayEvent.Event);
			_text = data != null ? data.Text : string.Empty;
		}

		public override void PerformOnInit(ClanEventPerformContext context)
		{
			context.ClanManager.SetMessageOfTheDayFromEvent(_text, CreateTime);
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return null;
		}
	}

	/// <summary>
	/// A member asks the clan for resources; the bid lasts until its die time.
	/// </summary>
	public class ClanEventRequestDonate : AbstractClanEvent
	{
		private readonly DonateBidEvent _data;

		public ClanEventRequestDonate(DonateBidEvent data, ClanEventParticipant initiator, BaseClanEvent serverData) : base(serverData, initiator)
		{
			_data = data;
		}

		public DonateBidEvent GetData()
		{
			return _data;
		}

		public override bool IsExpired()
		{
			return GameTime.ServerTime >= _data.BidDieTime;
		}

		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return new ClanRequestDonateChatMessage(this);
		}
	}
}
