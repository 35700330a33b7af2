
/*
 * Builds a wish-success request for one unit, stamped with the current server time, and sends it
 * through the shared server connector.
 */
namespace Sh.ServerInteraction
{
	public static class WishSuccessCommand
	{
		public static void Send(int unitId)
		{
			var requestMessage = new ExtendedGameRequest<WishSuccessRequest>
			(
				BaseRequest.Types.Type.WISH_SUCCESS, WishSuccessRequest.Cmd, WishSuccessRequest.CreateBuilder()
					.SetUnitId(unitId)
					.SetTimestamp(GameTime.ServerTime)
					.Build()
			);

			ServerConnector.Instance.Send(requestMessage);
		}
	}
}
