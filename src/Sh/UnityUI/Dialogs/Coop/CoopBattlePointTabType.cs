
/*
 * Tabs of the co-op battle point view: allies and enemies.
 */
namespace Sh.UnityUI.Dialogs.Coop
{
	public enum CoopBattlePointTabType
	{
		Allies,
		Enemies
	}
}
