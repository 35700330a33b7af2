/*
 * Enumerates the pages a clan dialog can show, such as create, edit and search.
 */
namespace Sh.UnityUI.Dialogs.Clans
{
	public enum ClanPageType
	{
		Create,
		Edit,
		Info,
		Search,
		SearchToJoin,
		SelectEmblem
	}
}
