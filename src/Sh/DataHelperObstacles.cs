/*
 * Holds map obstacle records keyed by id, read from the reader passed to SetDataReader, and looks
 * them up by id.
 */
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh
{
	/// <summary>
	/// Сервисный класс для получения доступа к данным препятствий на карте.
	/// </summary>
	public class DataHelperObstacles : IDataHelperElement
	{
		private readonly IMessagesDictionary<Obstacle> _data;

		public DataHelperObstacles()
		{
			_data = MessagesReaderFactory.CreateForRepeatedWithId(Obstacle.DefaultInstance, 122u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_data.SetDataReader(reader);
		}

		public void Clear()
		{
			_data.Clear();
		}

		public Obstacle GetObstacleArticle(int id)
		{
			Obstacle obstacle;
			// A missing id is logged and yields null, so callers must check the result.
			if (!_data.TryGetValue(id, out obstacle))
			{
				Logger.Error("No obstacle article " + id);
				return null;
			}
			return obstacle;
		}
	}
}
