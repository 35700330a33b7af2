/*
 * Turns raw server clan events into client IClanEvent objects. Create switches on the event type
 * and hands each kind to its own builder. Most builders read the type-specific extension from the
 * BaseClanEvent, find the characters involved in the ClanEventsView by id, and map each server
 * role through the player's clan from the IClanManager before building the event. When an
 * extension, message body or character is missing, or the type is unknown, the builders log and
 * return an EmptyClanEvent, so Create never returns null.
 */
using System.Linq;
using Sh.Clans.Events;
using ServerInteraction = Sh.ServerInteraction;
using Sh.ServerInteraction;
using Sh.Utils;
using UnityEngine;
using Log = Sh.Utils.Log;
using Type = Sh.ServerInteraction.BaseClanEvent.Types.Type;

namespace Sh.Clans
{
	/// <summary>
	/// Its only field is the injected clan manager, so each call builds its event from the
	/// arguments plus that manager.
	/// </summary>
	public class ClanEventsFactory
	{
		/// <summary>
		/// Gives the player's clan, which maps server role values to IClanRole objects; it is also
		/// handed on to role-change events.
		/// </summary>
		private readonly IClanManager _clanManager;


		/// <summary>
		/// Stores the manager as given; it is first used when a builder calls GetPlayerClanSafe.
		/// </summary>
		public ClanEventsFactory(IClanManager clanManager)
		{
			_clanManager = clanManager;
		}

		/// <summary>
		/// Dispatches on serverData.Type. eventsView supplies the Character records that the
		/// builders look up by id; clanId is used only by the member-change and role-alias
		/// builders. Every path returns a new object, so a caller gets an EmptyClanEvent, not null,
		/// for anything that cannot be built.
		/// </summary>
		public IClanEvent Create(BaseClanEvent serverData, ServerInteraction.ClanEventsView eventsView, int clanId)
		{
			switch (serverData.Type)
			{
				// Join, leave and kick share one builder that reads the same MembersChangedEvent
				// extension; the type is passed along to pick the concrete event class.
				case Type.JOIN_NEW_MEMBER:
					return CreateMemberChangedEvent(serverData, eventsView, serverData.Type, clanId);
				case Type.LEAVE:
					return CreateMemberChangedEvent(serverData, eventsView, serverData.Type, clanId);
				case Type.KICK:
					return CreateMemberChangedEvent(serverData, eventsView, serverData.Type, clanId);
				case Type.ROLE_CHANGED:
					return CreateChangeRoleEvent(serverData, eventsView);
				case Type.CLAN_MSG:
					return CreateClanChatEvent(serverData, eventsView);
				case Type.JOIN_REQUEST_RECEIVED:
					return CreateRequestReceivedEvent(serverData, eventsView);
				case Type.JOIN_REQUEST_DISPATCHED:
					return CreateRequestDispatchedEvent(serverData, eventsView);
				case Type.DONATE_BID:
					return CreateRequestDonateEvent(serverData, eventsView);
				case Type.DUEL_BID:
					return CreateDuelInitiatedEvent(serverData, eventsView);
				case Type.DUEL_BID_CANCELED:
					return CreateDuelCanceledEvent(serverData);
				case Type.DUEL_RESULT:
					return CreateDuelResultEvent(serverData, eventsView);
				case Type.START_SEARCHING_CLAN_WARS:
					return CreateStartSearchingClanWarEvent(serverData, eventsView);
				case Type.CANCEL_SEARCHING_CLAN_WARS:
					return CreateCancelSearchingClanWarEvent(serverData, eventsView);
				case Type.GIVE_OUT_CLAN_WAR_REWARD:
					return CreateGiveOutEvent(serverData, eventsView);
				// Built directly from serverData, with no extension check or character lookup
				// here.
				case Type.MESSAGE_OF_THE_DAY:
					return new ClanEventMessageOfTheDay(serverData);
				case Type.CLAN_GIFT:
					return CreateClanGiftEvent(serverData, eventsView);
				case Type.CHANGE_ROLE_ALIAS:
					return CreateClanRoleAliasChangedEvent(serverData, eventsView, clanId);
				case Type.COOP_INITIATE:
					return CreateCoopInitiate(serverData, eventsView);
				// Accept and cancel both become a removal event, built from the same CoopClanEvent
				// extension as COOP_INITIATE.
				case Type.COOP_ACCEPTED:
				case Type.COOP_CANCELED:
					return CreateCoopRemove(serverData, eventsView);
				// INVALID is logged only as a warning, while an unknown value logs an error; both
				// yield an EmptyClanEvent.
				case Type.INVALID:
					Log.Logger.Warning("ClanEventsFactory.Create INVALID type (new server?)");
					return new EmptyClanEvent(serverData);
				default:
					Log.Logger.Error("ClanEventsFactory.Create unknown event type " + serverData.Type);
					return new EmptyClanEvent(serverData);
			}
		}

		/// <summary>
		/// The extension is fetched only to reject events that lack it; only serverData reaches the
		/// new event.
		/// </summary>
		private IClanEvent CreateClanRoleAliasChangedEvent(BaseClanEvent serverData, ClanEventsView eventsView, int clanId)
		{
			var ext = serverData.GetExtension<ChangeRoleAliasEvent>(ChangeRoleAliasEvent.Event);
			if (ext == null)
			{
				Log.Logger.Error("ChangeRoleAliasEvent no extension");
				return new EmptyClanEvent(serverData);
			}
            return new ClanEventRoleAliasChanged(serverData);
		}

		/// <summary>
		/// Resolves the donation requester from ext.Initiator: its member id selects the Character
		/// and its role is mapped through the player's clan.
		/// </summary>
		private IClanEvent CreateRequestDonateEvent(BaseClanEvent serverData, ClanEventsView eventsView)
		{
			var ext = serverData.GetExtension<DonateBidEvent>(DonateBidEvent.Event);
			if (ext == null)
			{
				Log.Logger.Error("CreateRequestDonateEvent no extension");
				return new EmptyClanEvent(serverData);
			}
			var initiator = GetCharacter(eventsView, ext.Initiator.MemberId, "CreateRequestDonateEvent no initiator");
			if (initiator == null)
			{
				return new EmptyClanEvent(serverData);
			}

			// Roles are mapped through the player's own clan, not through clanId; every builder
			// here that creates a participant does the same.
			var clan = _clanManager.GetPlayerClanSafe();
			var participant = ClanEventParticipant.CreateFromCharacter(initiator, clan.GetRole(ext.Initiator.Role));
			return new ClanEventRequestDonate(ext, participant, serverData);
		}

		/// <summary>
		/// Static because it needs no clan or character data; the gift event always gets
		/// ClanEventParticipant.Invalid as its participant.
		/// </summary>
		private static IClanEvent CreateClanGiftEvent(BaseClanEvent serverData, ClanEventsView eventsView)
		{
			var ext = serverData.GetExtension<ClanGiftEvent>(ClanGiftEvent.Event);
			if (ext == null)
			{
				Log.Logger.Error("CreateClanGiftEvent no extension");
				return new EmptyClanEvent(serverData);
			}

			return new ClanEventClanGift(ext, ClanEventParticipant.Invalid, serverData);
		}

		/// <summary>
		/// The initiator becomes the participant; ext.TargetId is passed on as a raw id, with no
		/// character lookup.
		/// </summary>
		private IClanEvent CreateRequestDispatchedEvent(BaseClanEvent serverData, ClanEventsView eventsView)
		{
			var ext = serverData.GetExtension<JoinRequestDispatchedEvent>(JoinRequestDispatchedEvent.Event);
			if (ext == null)
			{
				Log.Logger.Error("CreateRequestDispatchedEvent no extension");
				return new EmptyClanEvent(serverData);
			}
			var initiator = GetCharacter(eventsView, ext.Initiator.MemberId, "CreateRequestDispatchedEvent no initiator");
			if (initiator == null)
			{
				return new EmptyClanEvent(serverData);
			}

			var clan = _clanManager.GetPlayerClanSafe();
			var participant = ClanEventParticipant.CreateFromCharacter(initiator, clan.GetRole(ext.Initiator.Role));
			return new ClanEventJoinRequestDispatched(ext.TargetId, participant, serverData);
		}

		/// <summary>
		/// The applicant is found by ext.CharacterId rather than through an Initiator record.
		/// </summary>
		private IClanEvent CreateRequestReceivedEvent(BaseClanEvent serverData, ClanEventsView eventsView)
		{
			var ext = serverData.GetExtension<JoinRequestEvent>(JoinRequestEvent.Event);
			if (ext == null)
			{
				Log.Logger.Error("CreateRequestReceivedEvent no extension");
				return new EmptyClanEvent(serverData);
			}
			
			var initiator = GetCharacter(eventsView, ext.CharacterId, "CreateRequestReceivedEvent no character");
			if (initiator == null)
			{
				return new EmptyClanEvent(serverData);
			}

			var clan = _clanManager.GetPlayerClanSafe();
			// The event carries no role for the applicant, so the applicant is shown with the
			// SOLDIER role of the player's clan.
			var participant = ClanEventParticipant.CreateFromCharacter(initiator, clan.GetRole(ClanMemberRole.SOLDIER));
			return new ClanEventJoinRequest(participant, serverData);
		}

		/// <summary>
		/// Works in two stages: the sender must first resolve to a character, then the message body
		/// type decides which body extension is read and which chat event class is built.
		/// </summary>
		private IClanEvent CreateClanChatEvent(BaseClanEvent serverData, ClanEventsView eventsView)
		{
			var ext = serverData.GetExtension<ClanMessageEvent>(ClanMessageEvent.Event);
			if (ext == null)
			{
				Log.Logger.Error("CreateClanChatEvent no extension or message");
				return new EmptyClanEvent(serverData);
			}

			var initiator = GetCharacter(eventsView, ext.Initiator.MemberId, "CreateClanChatEvent no initiator");
			if (initiator == null)
			{
				return new EmptyClanEvent(serverData);
			}

			var clan = _clanManager.GetPlayerClanSafe();
			var participant = ClanEventParticipant.CreateFromCharacter(initiator, clan.GetRole(ext.Initiator.Role));

			// Each case reads the body extension that matches ext.Msg.Type, and a missing body
			// yields an EmptyClanEvent. Types with no case leave the switch and reach the warning
			// below, even though the sender has already been resolved.
			switch (ext.Msg.Type)
			{
				case ChatMsgBody.Types.Type.SIMPLE_CHAT_MSG:
					var simpleMsgBody = ext.Msg.GetExtension<SimpleMsgBody>(SimpleMsgBody.Ext);
					if (simpleMsgBody == null)
					{
						Log.Logger.Error("CreateClanChatEvent no message body");
						return new EmptyClanEvent(serverData);
					}

					return new ClanEventChatMessage(participant, simpleMsgBody.Text, serverData);

				// From this case on, a missing body is reported through Unity's Debug.LogError
				// instead of Log.Logger.
				case ChatMsgBody.Types.Type.REPLAY_CHAT_MSG:
					var replayMsgBody = ext.Msg.GetExtension<ReplayMsgBody>(ReplayMsgBody.Ext);
					if (replayMsgBody == null)
					{
						Debug.LogError("CreateClanChatEvent no message body for " + ext.Msg.Type);
						return new EmptyClanEvent(serverData);
					}

					return new ClanEventChatReplayMessage(participant, serverData, replayMsgBody);

				case ChatMsgBody.Types.Type.EQUIPMENT_MSG:
					var equipmentMsgBody = ext.Msg.GetExtension<EquipmentMsgBody>(EquipmentMsgBody.Ext);
					if (equipmentMsgBody == null)
					{
						Debug.LogError("CreateClanChatEvent no message body for " + ext.Msg.Type);
						return new EmptyClanEvent(serverData);
					}

					return new ClanEventChatEquipmentMessage(participant, serverData, equipmentMsgBody);

				case ChatMsgBody.Types.Type.TOURNEY_WIN_MSG:
					var tourneyWinMsgBody = ext.Msg.GetExtension<TourneyWinMsgBody>(TourneyWinMsgBody.Ext);
					if (tourneyWinMsgBody == null)
					{
						Debug.LogError("CreateClanChatEvent no message body for " + ext.Msg.Type);
						return new EmptyClanEvent(serverData);
					}

					return new ClanEventChatTourneyWinMessage(participant, serverData, tourneyWinMsgBody);
					
				case ChatMsgBody.Types.Type.EQUIPMENT_VIEW_MSG:
					var equipmentViewMsgBody = ext.Msg.GetExtension<EquipmentViewMsgBody>(EquipmentViewMsgBody.Ext);
					if (equipmentViewMsgBody == null)
					{
						Debug.LogError("CreateClanChatEvent no message body for " + ext.Msg.Type);
						return new EmptyClanEvent(serverData);
					}

					return new ClanEventChatEquipmentViewMessage(participant, serverData, equipmentViewMsgBody);
					
				case ChatMsgBody.Types.Type.GEMSTONE_MSG:
					var gemstoneMsgBody = ext.Msg.GetExtension<GemstoneMsgBody>(GemstoneMsgBody.Ext);
					if (gemstoneMsgBody == null)
					{
						Debug.LogError("CreateClanChatEvent no message body for " + ext.Msg.Type);
						return new EmptyClanEvent(serverData);
					}

					return new ClanEventChatGemstoneMessage(participant, serverData, gemstoneMsgBody);

				case ChatMsgBody.Types.Type.RESOURCE_MSG:
					var resourceMsgBody = ext.Msg.GetExtension<ResourceMsgBody>(ResourceMsgBody.Ext);
					if (resourceMsgBody == null)
					{
						Debug.LogError("CreateClanChatEvent no message body for " + ext.Msg.Type);
						return new EmptyClanEvent(serverData);
					}

					return new ClanEventChatResourceMessage(participant, serverData, resourceMsgBody);

				case ChatMsgBody.Types.Type.CRAFTPIECE_MSG:
					var craftPieceMsgBody = ext.Msg.GetExtension<CraftPieceMsgBody>(CraftPieceMsgBody.Ext);
					if (craftPieceMsgBody == null)
					{
						Debug.LogError("CreateClanChatEvent no message body for " + ext.Msg.Type);
						return new EmptyClanEvent(serverData);
					}

					return new ClanEventChatCraftPieceMessage(participant, serverData, craftPieceMsgBody);

				case ChatMsgBody.Types.Type.RUNE_MSG:
					var runeMsgBody = ext.Msg.GetExtension<RuneMsgBody>(RuneMsgBody.Ext);
					if (runeMsgBody == null)
					{
						Debug.LogError("CreateClanChatEvent no message body for " + ext.Msg.Type);
						return new EmptyClanEvent(serverData);
					}

					return new ClanEventChatRuneMessage(participant, serverData, runeMsgBody);
			}

			// Reached only for message types with no case above, including values this client does
			// not know.
			Log.Logger.Warning("CreateClanChatEvent unexpected type: " + ext.Msg.Type);
			return new EmptyClanEvent(serverData);
		}

		/// <summary>
		/// Both target and initiator are looked up before either is checked, so two errors are
		/// logged when both are missing.
		/// </summary>
		private IClanEvent CreateChangeRoleEvent(BaseClanEvent serverData, ClanEventsView eventsView)
		{
			var roleChangedEvent = serverData.GetExtension<RoleChangedEvent>(RoleChangedEvent.Event);
			if (roleChangedEvent == null)
			{
				Log.Logger.Error("CreateChangeRoleEvent no extension");
				return new EmptyClanEvent(serverData);
			}

			var target = GetCharacter(eventsView, roleChangedEvent.TargetId, "CreateChangeRoleEvent no character");
			var initiator = GetCharacter(eventsView, roleChangedEvent.Initiator.MemberId, "CreateChangeRoleEvent no initiator");
			if (target == null || initiator == null)
			{
				return new EmptyClanEvent(serverData);
			}

			var clan = _clanManager.GetPlayerClanSafe();
			var participant = ClanEventParticipant.CreateFromCharacter(initiator, clan.GetRole(roleChangedEvent.Initiator.Role));

			// Unlike the other builders, this one hands the clan manager to the event itself, and
			// it passes the target as the raw Character, not as a participant.
			return new ClanEventRoleChanged(target, roleChangedEvent, participant, serverData, _clanManager);
		}

		/// <summary>
		/// type only chooses the event class; clanId sets the rebuilt target's membership and
		/// decides which join time is kept.
		/// </summary>
		private IClanEvent CreateMemberChangedEvent(BaseClanEvent serverData, ClanEventsView eventsView, Type type, int clanId)
		{
			var ext = serverData.GetExtension<MembersChangedEvent>(MembersChangedEvent.Event);
			if (ext == null)
			{
				Log.Logger.Error("CreateNewMemberEvent no extension");
				return new EmptyClanEvent(serverData);
			}

			var target = GetCharacter(eventsView, ext.Target.MemberId, "no character");
			if (target == null)
			{
				return new EmptyClanEvent(serverData);
			}
            // при создании ивента при обработке сообщения сервере обновляет время на текущее время по нему,
            // фиксим на клиенте
            int joinTime = target.HasClanMember && target.ClanMember.ClanId == clanId ? target.ClanMember.JoinTime : serverData.CreateTime;
            // Membership is rebuilt for the event's clan with the event's target role. Join time
            // example: a target already in clan 42 with JoinTime 1000, clanId 42 and CreateTime
            // 5000 gives 1000; if the target's membership is for clan 7, or it has none, 5000 is
            // used.
            ServerInteraction.ClanMember clanMember = new ServerInteraction.ClanMember(clanId, ext.Target.Role, joinTime, null);
            // A new Character replaces the local target. It copies id, name, online flag and the
            // optional level, rating, throne and power (null when their Has flag is false), but
            // carries the rebuilt membership. The instance in eventsView is not modified here.
            target = new Character(target.Id, target.Name,
                target.HasLevel ? (int?)target.Level : null,
                target.HasRating ? (int?)target.Rating : null,
                target.HasThrone ? (int?)target.Throne : null,
                clanMember,
                target.IsOnline,
                target.HasPower ? (int?)target.Power : null);
            // The initiator is looked up only after the target is rebuilt, so a missing initiator
            // still throws that work away and returns an EmptyClanEvent.
            var initiator = GetCharacter(eventsView, ext.Initiator.MemberId, "no initiator");
			if (initiator == null)
			{
				return new EmptyClanEvent(serverData);
			}

			// Both roles come from the event's Target and Initiator records, not from the
			// memberships stored on the characters.
			var clan = _clanManager.GetPlayerClanSafe();
			var targetParticipant = ClanEventParticipant.CreateFromCharacter(target, clan.GetRole(ext.Target.Role));
			var initiatorParticipant = ClanEventParticipant.CreateFromCharacter(initiator, clan.GetRole(ext.Initiator.Role));
			switch (type)
			{
				case Type.JOIN_NEW_MEMBER:
                    // A new member is wrapped in a ClanMember that holds its mapped role, the
                    // rebuilt target and the corrected join time; targetParticipant is not passed
                    // in this case.
                    return new ClanEventNewMember(new ClanMember(clan.GetRole(ext.Target.Role), target, null, clanMember.JoinTime), initiatorParticipant, serverData);
                case Type.LEAVE:
					return new ClanEventLeaveClan(targetParticipant, initiatorParticipant, serverData);
				case Type.KICK:
					return new ClanEventKickFromClan(targetParticipant, initiatorParticipant, serverData);
				// Create passes only JOIN_NEW_MEMBER, LEAVE and KICK, so this branch is reached
				// only if some other type is passed in.
				default:
					Log.Logger.Error("CreateMemberChangedEvent unknown type " + type);
					return new EmptyClanEvent(serverData);
			}
		}

		/// <summary>
		/// One DUEL_BID type covers two states: with no acceptor it becomes a duel initiation, and
		/// with one it becomes a duel acceptance.
		/// </summary>
		private IClanEvent CreateDuelInitiatedEvent(BaseClanEvent serverData, ClanEventsView eventsView)
		{
			var ext = serverData.GetExtension<DuelBidEvent>(DuelBidEvent.Event);
			if (ext == null)
			{
				Log.Logger.Error("CreateDuelInitiatedEvent no extension");
				return new EmptyClanEvent(serverData);
			}

			var initiator = GetCharacter(eventsView, ext.Initiator.MemberId, "CreateDuelInitiatedEvent no initiator");
			if (initiator == null)
			{
				Log.Logger.Error("CreateDuelInitiatedEvent no initiator");
				return new EmptyClanEvent(serverData);
			}

			Character acceptor = null;
			// An acceptor that is declared but absent from eventsView rejects the whole event
			// rather than falling back to an initiation.
			if (ext.HasAcceptor)
			{
				acceptor = GetCharacter(eventsView, ext.Acceptor.MemberId, "CreateDuelInitiatedEvent no acceptor");
				if (acceptor == null)
				{
					Log.Logger.Error("CreateDuelInitiatedEvent no acceptor");
					return new EmptyClanEvent(serverData);
				}
			}

			var clan = _clanManager.GetPlayerClanSafe();
			var initiatorParticipant = ClanEventParticipant.CreateFromCharacter(initiator, clan.GetRole(ext.Initiator.Role));
			if (acceptor == null)
			{
				return new ClanEventDuelInitiate(serverData, initiatorParticipant);
			}

			var acceptorParticipant = ClanEventParticipant.CreateFromCharacter(acceptor, clan.GetRole(ext.Acceptor.Role));

			return new ClanEventDuelAccept(serverData, initiatorParticipant, acceptorParticipant);
		}

		/// <summary>
		/// Static and without lookups: only the initiator's member id is passed on, so the event is
		/// built even when eventsView lacks that character.
		/// </summary>
		private static IClanEvent CreateDuelCanceledEvent(BaseClanEvent serverData)
		{
			var ext = serverData.GetExtension<DuelBidCanceledEvent>(DuelBidCanceledEvent.Event);
			if (ext == null)
			{
				Log.Logger.Error("CreateDuelCanceledEvent no extension");
				return new EmptyClanEvent(serverData);
			}

			return new ClanEventDuelCancel(serverData, ext.Initiator.MemberId);
		}

		/// <summary>
		/// Both duelists must be in eventsView; the win flag, client-support flag and replay id are
		/// copied from the extension unchanged.
		/// </summary>
		private IClanEvent CreateDuelResultEvent(BaseClanEvent serverData, ClanEventsView eventsView)
		{
			var ext = serverData.GetExtension<DuelResultEvent>(DuelResultEvent.Event);
			if (ext == null)
			{
				Log.Logger.Error("CreateDuelResultEvent no extension");
				return new EmptyClanEvent(serverData);
			}

			var initiator = GetCharacter(eventsView, ext.Initiator.MemberId, "CreateDuelResultEvent no initiator");
			if (initiator == null)
			{
				Log.Logger.Error("CreateDuelResultEvent no initiator");
				return new EmptyClanEvent(serverData);
			}

			var acceptor = GetCharacter(eventsView, ext.Acceptor.MemberId, "CreateDuelResultEvent no acceptor");
			if (acceptor == null)
			{
				Log.Logger.Error("CreateDuelResultEvent no acceptor");
				return new EmptyClanEvent(serverData);
			}

			var clan = _clanManager.GetPlayerClanSafe();
			var initiatorParticipant = ClanEventParticipant.CreateFromCharacter(initiator, clan.GetRole(ext.Initiator.Role));
			var acceptorParticipant = ClanEventParticipant.CreateFromCharacter(acceptor, clan.GetRole(ext.Acceptor.Role));

			var acceptorWin = ext.AcceptorWin;
			var supportedByClient = ext.SupportedByClient;
			var replayId = ext.ReplayId;
			return new ClanEventDuelResult(serverData, initiatorParticipant, acceptorParticipant, acceptorWin, replayId, supportedByClient);
		}

		/// <summary>
		/// Only the initiator is resolved here; the event's constructor reads the same extension
		/// again to get its end time.
		/// </summary>
		private IClanEvent CreateStartSearchingClanWarEvent(BaseClanEvent serverData, ClanEventsView eventsView)
		{
			var ext = serverData.GetExtension<StartSearchingForClanWarEvent>(StartSearchingForClanWarEvent.Event);
			if (ext == null)
			{
				Log.Logger.Error("CreateStartSearchingClanWarEvent no extension");
				return new EmptyClanEvent(serverData);
			}

			var initiator = GetCharacter(eventsView, ext.Initiator.MemberId, "CreateStartSearchingClanWarEvent no initiator");
			if (initiator == null)
			{
				Log.Logger.Error("CreateStartSearchingClanWarEvent no initiator");
				return new EmptyClanEvent(serverData);
			}

			var clan = _clanManager.GetPlayerClanSafe();
			var participant = ClanEventParticipant.CreateFromCharacter(initiator, clan.GetRole(ext.Initiator.Role));
			return new ClanEventStartSearchingForClanWar(serverData, participant);
		}

		private IClanEvent CreateCancelSearchingClanWarEvent(BaseClanEvent serverData, ClanEventsView eventsView)
		{
			var ext = serverData.GetExtension<CancelSearchingForClanWarEvent>(CancelSearchingForClanWarEvent.Event);
			if (ext == null)
			{
				Log.Logger.Error("CreateStartSearchingClanWarEvent no extension");
				return new EmptyClanEvent(serverData);
			}

			// The initiator is optional: with none, the event carries
			// ClanEventParticipant.Invalid, but a declared initiator missing from eventsView
			// rejects the event.
			ClanEventParticipant participant;
			if (ext.HasInitiator)
			{
				var initiator = GetCharacter(eventsView, ext.Initiator.MemberId, "CreateCancelSearchingClanWarEvent no initiator");
				if (initiator == null)
				{
					Log.Logger.Error("CreateCancelSearchingClanWarEvent no initiator");
					return new EmptyClanEvent(serverData);
				}

				var clan = _clanManager.GetPlayerClanSafe();
				participant = ClanEventParticipant.CreateFromCharacter(initiator, clan.GetRole(ext.Initiator.Role));
			}
			else
			{
				participant = ClanEventParticipant.Invalid;
			}

			return new ClanEventCancelSearchingForClanWar(serverData, participant, ext.Reason);
		}

		/// <summary>
		/// Searches eventsView.CharactersList in order by id, so with duplicate ids the first match
		/// wins. When nothing matches it logs the caller's message and returns null, and the caller
		/// chooses the fallback.
		/// </summary>
		private static Character GetCharacter(ClanEventsView eventsView, int id, string errorMessage)
		{
			var ch = eventsView.CharactersList.FirstOrDefault(character => character.Id == id);
			if (ch == null)
			{
				Log.Logger.Error("ClanEventsFactory.GetCharacter: " + errorMessage);
			}

			return ch;
		}

		/// <summary>
		/// The awarded member is passed as a raw Character, with no participant or role mapping, so
		/// the player's clan is not consulted.
		/// </summary>
		private static IClanEvent CreateGiveOutEvent(BaseClanEvent serverData, ClanEventsView eventsView)
		{
			var ext = serverData.GetExtension<GiveOutClanWarRewardEvent>(GiveOutClanWarRewardEvent.Event);
			if (ext == null)
			{
				Log.Logger.Error("CreateGiveOutEvent no extension");
				return new EmptyClanEvent(serverData);
			}
			var initiator = GetCharacter(eventsView, ext.AwardedMemberId, "CreateGiveOutEvent no target");
			if (initiator == null)
			{
				return new EmptyClanEvent(serverData); 
			}

			return new ClanEventGiveOutClanReward(serverData, ext, initiator);
		}

        /// <summary>
        /// Reads the same CoopClanEvent extension as CreateCoopRemove; the two differ only in the
        /// event class they build.
        /// </summary>
        private IClanEvent CreateCoopInitiate(BaseClanEvent serverData, ClanEventsView eventsView)
        {
            var evt = serverData.GetExtension<CoopClanEvent>(CoopClanEvent.Event);
            if (evt == null)
            {
                Log.Logger.Error("CreateCoopInitiate no extension");
                return new EmptyClanEvent(serverData);
            }
            var initiator = GetCharacter(eventsView, evt.Initiator.MemberId, "CreateCoopInitiate no initiator");
            if (initiator == null)
            {
                return new EmptyClanEvent(serverData);
            }

            var clan = _clanManager.GetPlayerClanSafe();
            var participant = ClanEventParticipant.CreateFromCharacter(initiator, clan.GetRole(evt.Initiator.Role));
            return new ClanEventCoopInitiate(serverData, participant);
        }

        private IClanEvent CreateCoopRemove(BaseClanEvent serverData, ClanEventsView eventsView)
        {
            var evt = serverData.GetExtension<CoopClanEvent>(CoopClanEvent.Event);
            if (evt == null)
            {
                Log.Logger.Error("CreateCoopRemove no extension");
                return new EmptyClanEvent(serverData);
            }
            var initiator = GetCharacter(eventsView, evt.Initiator.MemberId, "CreateCoopRemove no initiator");
            if (initiator == null)
            {
                return new EmptyClanEvent(serverData);
            }

            var clan = _clanManager.GetPlayerClanSafe();
            var participant = ClanEventParticipant.CreateFromCharacter(initiator, clan.GetRole(evt.Initiator.Role));
            return new ClanEventCoopRemove(serverData, participant);
        }
    }
}
