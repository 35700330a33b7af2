/*
 * Binds the generic carousel to clan members and defines the item that pairs each member with a
 * ranking place.
 */
using Sh.Clans;
using Sh.UnityUI;

namespace Scripts.UnityUI.Dialogs.Clans
{
    public class ClanMembersCarousel : BaseCarousel<ClanMembersListItem, ClanMemberCarouselItem>
    {
    }

    public class ClanMembersListItem
    {
        public readonly ClanMember Member;
        /// <summary>
        /// 1-based position after sorting by rating.
        /// </summary>
        public readonly int Place;

        public ClanMembersListItem(ClanMember member, int place)
        {
            Member = member;
            Place = place;
        }
    }
}
