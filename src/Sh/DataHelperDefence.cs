/*
 * Answers defence type and subtype lookups from one settings message by scanning its lists in
 * order. It combines these lookups with room data from DataHelper and the checks in
 * DefenceRestrictionsHelper. The result is the highest grade each subtype can reach in a room at a
 * given room grade, and which types a room offers at grade 1.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Defence;
using Sh.Settings;
using BattleEmulation;

namespace Sh
{
	public class DataHelperDefence : IDataHelperDefence, IDataHelperElement
	{
		readonly IMessageWrapper<DefencesSettings> _data;

		public DataHelperDefence()
		{
		    _data = MessagesReaderFactory.CreateForMessage(DefencesSettings.DefaultInstance, 394);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_data.SetDataReader(reader);
		}

		public void Clear()
		{
			_data.Clear();
		}

		/// <summary>
		/// Returns true only when the type exists and one of its listed grades equals the requested
		/// grade. An unknown id also logs an error through GetType.
		/// </summary>
		public bool ContainsType(int id, int grade)
		{
			var defenceType = GetType(id);
			if (defenceType == null)
			{
				return false;
			}
			foreach (var defenceTypeGrade in defenceType.GradesList)
			{
				if (defenceTypeGrade.Grade == grade)
				{
					return true;
				}
			}
			return false;
		}

		public bool ContainsSubtype(int id)
		{
		    return GetSubtypeSilent(id) != null;
		}

		/// <summary>
		/// A missing subtype is logged but null is still returned; the list is scanned twice, once
		/// to check and once to fetch.
		/// </summary>
		public DefenceSubtype GetSubtype(int id)
		{
			if (!ContainsSubtype(id))
			{
				PortableLog.Log(string.Format("no subtype with id {0}", id));
			}
			return GetSubtypeSilent(id);
		}

		/// <summary>
		/// This variant does not log, which lets ContainsSubtype test for existence without writing
		/// messages.
		/// </summary>
		DefenceSubtype GetSubtypeSilent(int id)
		{
			return _data.GetMessage().SubtypesList.FirstOrDefault(subtype => subtype.Id == id);
		}

		public DefenceType GetTypeForSubtype(int subtypeId)
		{
			// The first type whose subtype list contains the id is returned; null is logged and
			// returned when none does.
			var result = _data.GetMessage().TypesList.FirstOrDefault(type => type.SubtypesList.Contains(subtypeId));
			if (result == null)
			{
				PortableLog.Log(string.Format("no defence type for subtype {0}", subtypeId));
			}
			return result;
		}

		public DefenceType GetType(int id)
		{
			foreach (var defenceType in _data.GetMessage().TypesList)
			{
				if (defenceType.Id == id)
				{
					return defenceType;
				}
			}
			PortableLog.Error(string.Format("no defence type with id {0}", id));
			return null;
		}

		public List<DefenceType> GetTypesInRoom(ArsenalRoomArticle room)
		{
			var defenceTypes = new List<DefenceType>();
			// An unknown id makes GetType return null, and that null is still added, so the list
			// always has one element per id in the room.
			foreach (var id in room.DefenceTypesList)
			{
				defenceTypes.Add(GetType(id));
			}
			return defenceTypes;
		}

		/// <summary>
		/// создание словаря subtypeId => максимальный грейд defence
		/// </summary>
		public Dictionary<int, int> GenerateMaximumSubtypeToGrade(Room article, int roomGrade)
		{
			var result = new Dictionary<int, int>();

			// Without a grade article for the room, an empty dictionary is returned.
			var roomGradeArticle = DataHelper.GetRoom(article.Id, roomGrade, article.StackSize);
		    if (roomGradeArticle == null)
		    {
				PortableLog.Error("GenerateMaximumSubtypeToGrade no roomGradeArticle");
				return result;
		    }

			var roomArticle = roomGradeArticle.GetExtension(ArsenalRoomArticle.Ext);

			var defenceTypes = GetTypesInRoom(roomArticle);

			foreach (var defenceType in defenceTypes)
			{
				// Grade search starts at 1; if grade 1 is unavailable it drops to 0 and the loop
				// is skipped. Otherwise it climbs while the type lists the next grade, stepping
				// back one at the first unavailable grade. For example, with grades 1 to 4
				// available up to 3: 1, 2, 3, then 4 fails and drops back to 3.
				var defenceGrade = 1;
				var available = DefenceRestrictionsHelper.CheckType(defenceType, defenceGrade, roomGrade).Available;
				if (!available)
				{
					defenceGrade--;
				}
				while (available && ContainsType(defenceType.Id, defenceGrade + 1))
				{
					defenceGrade++;
					available = DefenceRestrictionsHelper.CheckType(defenceType, defenceGrade, roomGrade).Available;
					if (!available)
					{
						defenceGrade--;
					}
				}

				// A grade of 0 means not even grade 1 is available, so none of this type's
				// subtypes are recorded.
				if (defenceGrade <= 0)
					continue;

				foreach (var subtypeId in defenceType.SubtypesList)
				{
					// Each subtype is checked at the type's reached grade. Only available ones are
					// stored, and a subtype listed under several types keeps the grade from the
					// last type processed.
					var defenceCheckResult = DefenceRestrictionsHelper.CheckDefenceSubtype(subtypeId, roomGrade, defenceGrade, false);
					if (defenceCheckResult.Available)
					{
						result[subtypeId] = defenceGrade;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Availability is checked only at grade 1 against the room's own Grade. Types are fetched
		/// through DataHelper.DefenceData rather than this instance.
		/// </summary>
		public IList<DefenceType> GetAvailableTypesForRoom(Room roomRoom)
		{
			IList<DefenceType> available = new List<DefenceType>();
			var room = roomRoom.GetExtension(ArsenalRoomArticle.Ext);
			foreach (var definitionId in room.DefenceTypesList)
			{
				var type = DataHelper.DefenceData.GetType(definitionId);
				if (DefenceRestrictionsHelper.CheckType(type, 1, roomRoom.Grade).Available)
				{
					available.Add(type);
				}
			}
			return available;
		}
	}
}
