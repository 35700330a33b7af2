namespace Sh.UnityUI.Screens
{
	// Token: 0x0200063F RID: 1599
	public interface IBattleEndLossRecoveryTooltipContent
	{
		// Token: 0x06004916 RID: 18710
		void SetTitle(string text);

		// Token: 0x06004917 RID: 18711
		void SetResources(string text);

		// Token: 0x06004918 RID: 18712
		void SetHealth(string text);

		// Token: 0x06004919 RID: 18713
		void SetSpells(string text);
	}
}
