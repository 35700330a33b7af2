
/*
 * Wraps the unit id and stat value in a TRAINING_SKILL_COMPLETE request and hands it to
 * ServerConnector to send.
 */
namespace Sh.ServerInteraction
{
	public static class TrainingSkillCompleteCommand
	{
		public static void Send(int unitId, int statValue)
		{
			GameRequest req = new ExtendedGameRequest<TrainingSkillCompleteRequest>(BaseRequest.Types.Type.TRAINING_SKILL_COMPLETE, TrainingSkillCompleteRequest.Cmd, new TrainingSkillCompleteRequest(unitId, statValue));
			ServerConnector.Instance.Send(req);
		}
	}
}
