namespace Sh.ServerInteraction
{
	/// <summary>
	/// Tells the server that a room's resources were collected, stamped with the collection time,
	/// with the figures the client used (happiness, its bonus, production and the storage before
	/// and after) so the server can check them.
	/// </summary>
	public static class CollectResourcesCommand
	{
		public static void SendDebug(int roomId, ResourcesCollection resources, int time, int currentHappiness,
			ResourcesCollection happinessBonus, int baseProduction, int additionProduction, ResourcesCollection stored,
			ResourcesCollection rest)
		{
			ServerConnector.Instance.Send(new ExtendedGameRequest<CollectResourcesRequest>(
				BaseRequest.Types.Type.COLLECT_RESOURCES,
				time,
				CollectResourcesRequest.Cmd,
				new CollectResourcesRequest(roomId, resources.ToData(), currentHappiness, happinessBonus.ToData(),
					baseProduction, additionProduction, stored.ToData(), rest.ToData())));
		}
	}
}
