/*
 * Holds a clan's member list and answers queries about it: the count, whether a character id is
 * present, lookup by id, how many members have a high rank, and whether any member has the
 * substitution role. The base class only reads. The nested Mutable subclass can reach the private
 * list, and it fills the list from a server response and adds, replaces or removes members. The
 * protected constructor means instances come only from Mutable or another subclass. Members are
 * matched by GameId. AddMember and UpdateMemberIfExists remove an earlier entry with the same id
 * before adding, but InitMembersFromResponse adds every character without checking.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh.Clans
{
    public class ClanDataFullInfo
    {
        private readonly List<ClanMember> _members = new List<ClanMember>();

        protected ClanDataFullInfo()
        {
        }

        public int MembersCount
        {
            get { return _members.Count; }
        }

        public bool ContainsMember(int characterId)
        {
            return _members.Any(member => member.GameId == characterId);
        }

        /// <summary>
        /// Returns the live list itself, so callers see later changes made through Mutable.
        /// </summary>
        public IEnumerable<ClanMember> Members
        {
            get { return _members; }
        }

        public ClanMember GetMember(int characterId)
        {
            // An unknown id logs an error and yields null. A known id makes the list get scanned
            // twice, once here and once in FirstOrDefault.
            if (!ContainsMember(characterId))
            {
                Logger.Error("ClanDataFullInfo.GetMember no member");
                return null;
            }
            return _members.FirstOrDefault(member => member.GameId == characterId);
        }

        public int GetHighRanksCount()
        {
            // Role.IsHighRank decides what counts; for example, three high-rank roles among ten
            // members gives 3.
            return _members.Count(member => member.Role.IsHighRank());
        }

        public bool HasSubstitution()
        {
            return Members.Any(member => member.Role.Role == Sh.ServerInteraction.ClanMemberRole.SUBSTITUTION);
        }

        public class Mutable : ClanDataFullInfo
        {
            public void InitMembersFromResponse(IList<Character> membersList)
            {
                // Clearing first makes the response replace the whole list rather than merge into
                // it.
                _members.Clear();
                foreach (Character character in membersList)
                {
                    // Characters without clan-member data are logged and skipped, so MembersCount
                    // can end up smaller than membersList.Count.
                    if (!character.HasClanMember)
                    {
                        Logger.Error("InitMembersFromResponse character has no clan member");
                        continue;
                    }
                    var newMember = new ClanMember(character.ClanMember.ClanMemberRole, character);
                    _members.Add(newMember);
                }
            }

            public void UpdateMemberIfExists(Character character)
            {
                // Characters not already in the list are ignored, so this never adds a member.
                ClanMember existingMember = _members.FirstOrDefault(member => member.GameId == character.Id);
                if (existingMember == null)
                {
                    return;
                }

                // Removing and re-adding builds a fresh ClanMember from the character's current
                // role and moves it to the end of the list.
                _members.Remove(existingMember);
                _members.Add(new ClanMember(character.ClanMember.ClanMemberRole, character));
            }

            public void AddMember(ClanMember newMember)
            {
                // An existing entry with the same GameId is replaced, which keeps one entry per
                // id; the new member goes to the end.
                ClanMember existingMember = _members.FirstOrDefault(member => member.GameId == newMember.GameId);
                if (existingMember != null)
                {
                    Logger.Warning("AddMember already exists");
                    _members.Remove(existingMember);
                }
                _members.Add(newMember);
            }

            public void RemoveMember(int gameId)
            {
                // An unknown id only logs a warning and leaves the list unchanged.
                ClanMember existingMember = _members.FirstOrDefault(member => member.GameId == gameId);
                if (existingMember == null)
                {
                    Logger.Warning("RemoveMember not found");
                    return;
                }
                _members.Remove(existingMember);
            }
        }
    }
}
