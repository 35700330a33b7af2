/*
 * Reads the super event extension from a response and adds it to the session's super events as a
 * new event.
 */
namespace Sh.ServerInteraction.Commands {
	public static class SuperEventsCommand {
		public static void Process(BaseResponse response) {
			var superEventResponse = response.GetExtension(SuperEventResponse.Cmd);

			Main.Instance.Session.SuperEvents.AddNewEvent(superEventResponse);
		}
	}
}
