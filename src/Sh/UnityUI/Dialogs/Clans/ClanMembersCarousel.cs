/*
 * Carousel that binds IClanMembersListItem data to ClanMemberCarouselItem rows; ClanInfoPage fills
 * it with the member list.
 */
namespace Sh.UnityUI.Dialogs.Clans
{
	public class ClanMembersCarousel : BaseCarousel<IClanMembersListItem, ClanMemberCarouselItem>
	{
	}
}
