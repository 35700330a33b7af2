/*
 * Holds invasion settings keyed by id, read from the reader passed to SetDataReader, and looks up
 * an invasion's settings for a given throne grade.
 */
using JetBrains.Annotations;
using Sh.Settings;

namespace Sh
{
	/// <summary>
	/// Сервисный класс для получения доступа к данным вторжений.
	/// </summary>
	public class DataHelperInvasions : IDataHelperElement
	{
		private readonly IMessagesDictionary<Invasion> _data;

		public DataHelperInvasions()
		{
			_data = MessagesReaderFactory.CreateForRepeatedWithId(Invasion.DefaultInstance, 402u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_data.SetDataReader(reader);
		}

		public void Clear()
		{
			_data.Clear();
		}

		[CanBeNull]
		public Invasion.Types.InvasionSettingsForThroneGrade GetInvasionThroneGradeSettings(int invasionId, int throneRoomGrade)
		{
			// Null is returned both for an unknown invasion id and for a known invasion that has
			// no settings for the given throne grade. When several entries match, the first
			// matching grade wins.
			var invasion = GetInvasion(invasionId);
			if (invasion == null)
			{
				return null;
			}
			foreach (var gradeSettings in invasion.InvasionSettingsForThroneGradeList)
			{
				if (gradeSettings.ThroneGrade == throneRoomGrade)
				{
					return gradeSettings;
				}
			}
			return null;
		}

		[CanBeNull]
		public Invasion GetInvasion(int invasionId)
		{
			Invasion invasion;
			if (!_data.TryGetValue(invasionId, out invasion))
			{
				return null;
			}
			return invasion;
		}
	}
}
