namespace Sh.UnityUI.Screens.MainScreenComponents
{
	// Token: 0x020005BA RID: 1466
	public interface IQueuedObjectIcon
	{
		// Token: 0x06004434 RID: 17460
		void ShowFestivalObjectIcon(string iconName);

		// Token: 0x06004435 RID: 17461
		void ShowUnits(int systemCount);

		// Token: 0x06004436 RID: 17462
		void ShowAds();
	}
}
