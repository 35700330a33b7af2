using Sh.ErrorHandling;

namespace Sh.Utils.ErrorHandling
{
	// Token: 0x02000D02 RID: 3330
	public interface ILoggerToUi
	{
		// Token: 0x06008270 RID: 33392
		void Log(LogMessage message);
	}
}
