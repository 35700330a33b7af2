/*
 * A fallback handler that only logs a warning and ignores the response.
 */
using Sh.Utils.Log;

namespace Sh.ServerInteraction {
	public static class UnknownCommandHandler {
		public static void Process(BaseResponse response) {
			Logger.Warning("UnknownCommandHandler.Process");
		}
	}
}
