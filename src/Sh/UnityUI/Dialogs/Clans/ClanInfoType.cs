/*
 * Enumerates which clan a clan info view shows relative to the player's own clan.
 */
namespace Sh.UnityUI.Dialogs.Clans
{
	public enum ClanInfoType
	{
		MyClan,
		SomeClanButExsitsMy,
		SomeClan
	}
}
