/*
 * Sends client statistics events to the server as CLIENT_STATISTICS requests. The common method
 * sends only a statistics type. The customization method also attaches an extension that names the
 * category and the item.
 */
using Sh.Settings;

namespace Sh.ServerInteraction {
	public static class StatisticsCommands {
		public static void SendCommonStatistics(ClientStatisticsType type) {
			var gameRequest = new ExtendedGameRequest<ClientStatisticsRequest>(BaseRequest.Types.Type.CLIENT_STATISTICS,
			                                                                   ClientStatisticsRequest.Cmd, new ClientStatisticsRequest(type));
			ServerConnector.Instance.Send(gameRequest);
		}


		public static void SendCustomizationItemSelected(CustomizeCastleType categoryId, int itemId) {
			var stat = new ClientStatisticsRequest(ClientStatisticsType.CUSTOMIZE_ITEM_CLICKED);
			// The extension is set on the statistics payload before that payload is wrapped, so it
			// travels inside the same ClientStatisticsRequest.
			stat.SetExtension(CustomizeOpensStatisticsRequest.Ext, new CustomizeOpensStatisticsRequest(categoryId, itemId));
			var gameRequest = new ExtendedGameRequest<ClientStatisticsRequest>(BaseRequest.Types.Type.CLIENT_STATISTICS,
			                                                                   ClientStatisticsRequest.Cmd, stat);
			ServerConnector.Instance.Send(gameRequest);
		}
	}
}
