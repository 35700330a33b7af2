/*
 * Adapts a clan member's data provider to the tooltip's character info; each property reads the
 * wrapped member whenever it is asked, so the tooltip always shows the provider's current values.
 */
using Sh.ServerInteraction;

namespace Sh.UnityUI {

    /// <summary>
    /// Tooltip character info of a member of a clan shown in the clan dialog.
    /// </summary>
    public class TooltipCharacterInfoClanMember : ITooltipCharacterInfo {

        private readonly Clans.IClanMemberDataProvider _member;

        public TooltipCharacterInfoClanMember(Clans.IClanMemberDataProvider member) {
            _member = member;
        }

        public string Name { get { return _member.Name; } }
        public int Level { get { return _member.Level; } }
        public int Rating { get { return _member.Rating; } }
        public int Id { get { return _member.GameId; } }

        /// <summary>
        /// Always true, because the wrapped object is always a clan member.
        /// </summary>
        public bool HasClan() {
            return true;
        }

        public int ClanId { get { return _member.ClanId; } }

        public ClanMemberRole ClanMemberRole { get { return _member.Role.Role; } }

        /// <summary>
        /// Always null: a clan member brings no copied location changes.
        /// </summary>
        public CopiedLocationChanges Changes { get { return null; } }
    }
}
