
/*
 * Sends a SET_UNIT_NAME request with the unit id and the new name, with no callbacks attached.
 */
namespace Sh.ServerInteraction {
	public static class UnitNameCommand {
		public static void Send(int unitId, string unitName) {
			var gameRequest =
				new ExtendedGameRequest<SetUnitNameRequest>(BaseRequest.Types.Type.SET_UNIT_NAME,
				                                            SetUnitNameRequest.Cmd,
				                                            new SetUnitNameRequest(unitId, unitName));
			ServerConnector.Instance.Send(gameRequest);
		}
	}
}
