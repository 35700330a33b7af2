using Sh.Settings;

namespace Sh.UnityUI.Screens
{
	// Token: 0x0200065C RID: 1628
	public interface IZoneNumView
	{
		// Token: 0x060049F2 RID: 18930
		void IncreaseWave(Side side);
	}
}
