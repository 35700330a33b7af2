namespace Units
{
	// Token: 0x02000CC6 RID: 3270
	public interface IClickActivityHolder
	{
		// Token: 0x0600812A RID: 33066
		ClickActivityPriority GetPriority();

		// Token: 0x0600812B RID: 33067
		void SetVisible(bool active);

		// Token: 0x0600812C RID: 33068
		bool HasClickActivity();

		// Token: 0x0600812D RID: 33069
		void RealizeClickActivity();
	}
}
