namespace Sh.Utils
{
	// Token: 0x02000C70 RID: 3184
	public interface IDisposableListener
	{
		// Token: 0x0600819C RID: 33180
		void Dispose();
	}
}
