namespace Sh.UnityUI.Screens.BattleMap
{
	// Token: 0x02000380 RID: 896
	public interface ITravelPointTitleView
	{
		// Token: 0x0600342D RID: 13357
		void SetTitle(string text);

		// Token: 0x0600342E RID: 13358
		void SetVisible(bool visible);
	}
}
