/*
 * Read-only row data holding the member, its 1-based place after sorting and whether the extended
 * columns show; ClanInfoPage sets that flag when the viewed clan is the player's.
 */
using Sh.Clans;

namespace Sh.UnityUI.Dialogs.Clans
{
	public class ClanMembersListItem : IClanMembersListItem
	{
		public ClanMembersListItem(IClanMemberDataProvider member, int place, bool isExtended)
		{
			ShowExtendedInfo = isExtended;
			Member = member;
			Place = place;
		}
		
		public IClanMemberDataProvider Member { get; private set; }
		public int Place { get; private set; }
		public bool ShowExtendedInfo { get; private set; }
	}
}
