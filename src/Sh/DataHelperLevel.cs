/*
 * Holds level records keyed by the id passed to GetLevel, read from the reader given to
 * SetDataReader, and maps an experience value to a level.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Settings;

namespace Sh
{
	public class DataHelperLevel : IDataHelperElement
	{
		private readonly IMessagesDictionary<Level> _data;

		public DataHelperLevel()
		{
			_data = MessagesReaderFactory.CreateForRepeatedWithId(Level.DefaultInstance, 282u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_data.SetDataReader(reader);
		}

		public void Clear()
		{
			_data.Clear();
		}

		public IList<Level> GetLevels()
		{
			return _data.GetValues();
		}

		[CanBeNull]
		public Level GetLevel(int level)
		{
			Level value;
			if (!_data.TryGetValue(level, out value))
			{
				return null;
			}
			return value;
		}

		[CanBeNull]
		public Level GetMaxLevel()
		{
			var collection = _data.GetValues();
			// Treats the last value as the maximum level, so this relies on the order of the
			// values.
			return collection[collection.Count - 1];
		}

		[CanBeNull]
		public Level GetLevelByExperience(int value)
		{
			// Returns the first level whose required experience is at least the value. For
			// example, thresholds 0, 100 and 250 with value 120 give the 250 level. Values above
			// every threshold fall back to the last level.
			foreach (var level in _data.GetValues())
			{
				if (level.RequiredExperience >= value)
				{
					return level;
				}
			}
			return GetMaxLevel();
		}
	}
}
