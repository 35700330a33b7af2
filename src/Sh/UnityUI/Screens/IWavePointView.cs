namespace Sh.UnityUI.Screens
{
	// Token: 0x02000661 RID: 1633
	public interface IWavePointView
	{
		// Token: 0x17000DDB RID: 3547
		// (get) Token: 0x06004A46 RID: 19014
		int WaveNum { get; }

		// Token: 0x06004A47 RID: 19015
		void SetState(WavePointState state);

		// Token: 0x06004A48 RID: 19016
		void Destroy();
	}
}
