/*
 * Supplies one clan members list row: the member's data, their place and whether extended info is
 * shown.
 */
using Sh.Clans;

namespace Sh.UnityUI.Dialogs.Clans
{
	public interface IClanMembersListItem
	{
		IClanMemberDataProvider Member { get; }
		int Place { get; }
		bool ShowExtendedInfo { get; }
	}
}
