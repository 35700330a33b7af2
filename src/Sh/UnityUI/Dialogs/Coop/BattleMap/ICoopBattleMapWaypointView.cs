namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	// Token: 0x020000DE RID: 222
	public interface ICoopBattleMapWaypointView
	{
		// Token: 0x060009CB RID: 2507
		void SetActive(bool active);

		// Token: 0x060009CC RID: 2508
		void SetVisible(bool visible);
	}
}
