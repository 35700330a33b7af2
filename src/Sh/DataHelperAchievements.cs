/*
 * Serves achievement settings read from the data stream and keyed by id. It supports single
 * lookups, a full listing and a crown total.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Utils.Log;
using Sh.Settings;

namespace Sh
{
	public class DataHelperAchievements : IDataHelperElement
	{
		private readonly IMessagesDictionary<Achievement> _data;

		public DataHelperAchievements()
		{
			_data = MessagesReaderFactory.CreateForRepeatedWithId(Achievement.DefaultInstance, 290u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader) { _data.SetDataReader(reader); }

		public void Clear() { _data.Clear(); }

		public Achievement GetAchievement(int id)
		{
			Achievement ret;
			// An unknown id logs an error and returns the default instance, so callers never
			// receive null.
			if (!_data.TryGetValue(id, out ret))
			{
				Logger.ErrorFormat("Achievement {0} does not exists", id);
				return Achievement.DefaultInstance;
			}
			return ret;
		}

		public IList<Achievement> GetAchievementList()
		{
			return _data.GetValues().ToList();
		}

		public int GetMaxAchievementLevel()
		{
			return 5;
		}
		
		public int GetTotalCrowns()
		{
			var ret = 0;
			foreach (var value in _data.GetValues())
			{
				// Each level counts as one crown. For example, achievements with 3 and 5 levels
				// give 8, and one with no levels adds 0.
				ret += value.LevelsNullOrEmpty ? 0 : value.LevelsList.Count;
			}
			
			return ret;
		}
	}
}
