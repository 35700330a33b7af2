
/*
 * Sends a GET_UNIT_TRAIN_RESULT request carrying only the unit id, with no callbacks attached.
 */
namespace Sh.ServerInteraction.Commands {
	public static class TrainResultCommand {
		public static void Send(int unitId) {
			var gameRequest = new ExtendedGameRequest<GetUnitTrainResult>(BaseRequest.Types.Type.GET_UNIT_TRAIN_RESULT,
			                                                              GetUnitTrainResult.Cmd,
			                                                              new GetUnitTrainResult(unitId));
			ServerConnector.Instance.Send(gameRequest);
		}

		public static void Handle(BaseResponse response) {
		}
	}
}
