/*
 * A lazily created shared handler that ignores every response and always reports handling as
 * complete; DefaultHandlers returns it for unregistered response types.
 */
namespace Sh.ServerInteraction {
	public class EmptyCommandHandler : IServerCommandHandler {
		static EmptyCommandHandler _instance;

		EmptyCommandHandler() {
		}

		public static EmptyCommandHandler Instance {
			get {
				if (_instance == null) {
					_instance = new EmptyCommandHandler();
				}

				return _instance;
			}
		}

		public void Handle(BaseResponse response) {
		}

		public bool IsHandlingComplete() {
			return true;
		}

		public void Abort() {
		}
	}
}
