/*
 * Adapts a server Character to ITooltipCharacterInfo. It reads name, level, rating, id and clan
 * data from the record on each access, and holds optional copied location changes given at
 * construction.
 */
using Sh.ServerInteraction;

namespace Sh.UnityUI {

    /// <summary>
    /// Tooltip character info read from the server's character record.
    /// </summary>
    public class TooltipCharacterInfo : ITooltipCharacterInfo {

        private readonly Character _character;

        public TooltipCharacterInfo(Character character, CopiedLocationChanges changes = null) {
            _character = character;
            Changes = changes;
        }

        public string Name { get { return _character.Name; } }
        public int Level { get { return _character.Level; } }
        public int Rating { get { return _character.Rating; } }
        public int Id { get { return _character.Id; } }

        public bool HasClan() {
            // A clan member record with clan id 0 counts as no clan.
            return _character.HasClanMember && _character.ClanMember.ClanId != 0;
        }

        /// <summary>
        /// Without a clan member record, the clan id is 0 and the role is NO_ROLE.
        /// </summary>
        public int ClanId { get { return _character.HasClanMember ? _character.ClanMember.ClanId : 0; } }

        public ClanMemberRole ClanMemberRole { get { return _character.HasClanMember ? _character.ClanMember.ClanMemberRole : ClanMemberRole.NO_ROLE; } }

        public CopiedLocationChanges Changes { get; private set; }
    }
}
