/*
 * Resolves the sender of an invite waiting for acceptance into a character id, level and nick.
 * Clan invites are looked up in the player's clan and friend invites in the social wrapper's
 * friend list. A null acceptance, an unknown or random type, a sender not found, or an unexpected
 * type all return the shared Empty instance, which has zero id and level and a null nick.
 */
using Sh.ClientCore.Scripts.Platform;
using Sh.Clans;
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh.Coop.Invites
{
    public class CoopInviteInitiator
    {
        /// <summary>
        /// One shared instance, so callers can compare a result against it by reference.
        /// </summary>
        public static CoopInviteInitiator Empty = new CoopInviteInitiator(0, 0, null);

        public CoopInviteInitiator(int characterId, int level, string nick)
        {
            CharacterId = characterId;
            Level = level;
            Nick = nick;
        }

        public int CharacterId { get; private set; }
        public int Level { get; private set; }
        public string Nick { get; private set; }

        public static CoopInviteInitiator Create(InviteToAccept acceptance, IClanManager clan)
        {
            if (acceptance == null)
            {
                return Empty;
            }

            switch (acceptance.InviteType)
            {
                case CoopInviteType.COOP_INVITE_UNKNOWN:
                    return Empty;
                case CoopInviteType.COOP_INVITE_CLAN:
                    // Membership is checked through GetPlayerClanSafe before GetPlayerClan is
                    // used, so GetMember runs only for a known member.
                    if (!clan.GetPlayerClanSafe().ContainsMember(acceptance.InitiatorId))
                    {
                        return Empty;
                    }
                    var clanMemberDataProvider = clan.GetPlayerClan().GetMember(acceptance.InitiatorId);
                    return new CoopInviteInitiator(clanMemberDataProvider.GameId, clanMemberDataProvider.Level, clanMemberDataProvider.Name);
                case CoopInviteType.COOP_INVITE_FRIENDS:
                    FindFriendsResponse.Types.SocialFriend friend = SocialNetworkWrappers.Wrapper.FindFriend(acceptance.InitiatorId);
                    // Null when the wrapper's friend list has no entry for that id.
                    if (friend == null)
                    {
                        return Empty;
                    }
                    Character character = friend.FriendInfo.Character;
                    return new CoopInviteInitiator(character.Id, character.Level, character.Name);
                case CoopInviteType.COOP_INVITE_RANDOM:
                    return Empty;
                default:
                    Logger.Error("Unexpected invite type " + acceptance.InviteType);
                    return Empty;
            }
        }
    }
}
