/*
 * Builds, for each room article, a level-ordered table of how many rooms may be built and the
 * highest grade allowed, using throne restriction data, and answers lookups from that table. Init
 * must run before any query, because every method reads the table it builds. Levels below a
 * restriction's level that have no entry yet reuse the previous level's limits, or zero limits
 * when none exist. An unknown article yields 0 from the count, grade and first-level lookups.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.Rooms
{
	public static class ThroneRoomSettings
	{
		/// <summary>
		/// Maps article id to a level-sorted map of limits; the sorting lets the first-valid-level
		/// searches scan upward.
		/// </summary>
		private static Dictionary<int, SortedDictionary<int, CountGrade>>                     _articlesCountRestrictions;

		public static void Init(IList<ThroneRoomRestriction> data)
		{
			_articlesCountRestrictions = new Dictionary<int, SortedDictionary<int, CountGrade>>();
			foreach (ThroneRoomRestriction restriction in data)
			{
				int level = restriction.Level;
				foreach (RoomLimits roomLimits in restriction.LimitsList)
				{
					_articlesCountRestrictions.TryGetValue(roomLimits.ArticleId, out SortedDictionary<int, CountGrade> levelToCount);
					if (levelToCount == null)
					{
						levelToCount = new SortedDictionary<int, CountGrade>();
						_articlesCountRestrictions.Add(roomLimits.ArticleId, levelToCount);
					}
					// Fills levels 1 through level, and existing entries win, so restrictions must
					// come in ascending level order for each level to get its own limits. For
					// example, data for levels 2 and then 5 gives level 1 zero limits, level 2 its
					// own, levels 3 and 4 share level 2's object, and level 5 gets its own.
					for (int lvl = 1; lvl <= level; lvl++)
					{
						if (levelToCount.ContainsKey(lvl))
						{
							continue;
						}
						if (lvl == level)
						{
							levelToCount.Add(lvl, new CountGrade(roomLimits.Count, roomLimits.MaxGrade));
						}
						else
						{
							CountGrade countAndGrade = new CountGrade();
							if (levelToCount.ContainsKey(lvl - 1))
							{
								countAndGrade = levelToCount[lvl - 1];
							}
							levelToCount.Add(lvl, countAndGrade);
						}
					}
				}
			}
		}

		public static int GetCountForArticle(int articleId, int throneLevel)
		{
			_articlesCountRestrictions.TryGetValue(articleId, out SortedDictionary<int, CountGrade> levelToCount);
			if (levelToCount == null)
			{
				return 0;
			}
			levelToCount.TryGetValue(throneLevel, out CountGrade count);
			return count == null ? 0 : count.count;
		}

		/// <summary>
		/// Returns the lowest level whose count is at least nextCount, or int.MaxValue if none is;
		/// counts 1, 1 and 2 at levels 1 to 3 with nextCount 2 give 3.
		/// </summary>
		public static int GetFirstValidThroneLevelForRoom(int articleId, int nextCount)
		{
			_articlesCountRestrictions.TryGetValue(articleId, out SortedDictionary<int, CountGrade> levelToCount);
			if (levelToCount == null)
			{
				return 0;
			}
			foreach (int level in levelToCount.Keys)
			{
				int count = levelToCount[level].count;
				if (count >= nextCount)
				{
					return level;
				}
			}
			return int.MaxValue;
		}

		public static int GetMaxGradeForArticle(int articleId, int throneLevel)
		{
			_articlesCountRestrictions.TryGetValue(articleId, out SortedDictionary<int, CountGrade> levelToCount);
			if (levelToCount == null)
			{
				return 0;
			}
			levelToCount.TryGetValue(throneLevel, out CountGrade count);
			return count == null ? 0 : count.grade;
		}

		/// <summary>
		/// The same upward search on the max grade: the first level whose grade reaches
		/// currentGrade.
		/// </summary>
		public static int GetFirstValidThroneLevelForUpgradeRoom(int articleId, int currentGrade)
		{
			_articlesCountRestrictions.TryGetValue(articleId, out SortedDictionary<int, CountGrade> levelToCount);
			if (levelToCount == null)
			{
				return 0;
			}
			foreach (int level in levelToCount.Keys)
			{
				int grade = levelToCount[level].grade;
				if (grade >= currentGrade)
				{
					return level;
				}
			}
			return int.MaxValue;
		}

		public static IList<Room> GetNewRoomsForNextLevel(int current)
		{
			IList<Room> articlesUnlockedOnThisLevel = new List<Room>();
			foreach (int articleId in _articlesCountRestrictions.Keys)
			{
				int before = GetCountForArticle(articleId, current);
				int after = GetCountForArticle(articleId, current + 1);
				// An article is listed when its allowed count grows from current to current+1.
				if (before < after)
				{
					articlesUnlockedOnThisLevel.Add(DataHelper.GetRoom(articleId, 1, 1));
				}
			}
			return articlesUnlockedOnThisLevel;
		}

		public static IList<Room> GetNewGradesForNextLevel(int current)
		{
			IList<Room> articlesUnlockedOnThisLevel = new List<Room>();
			foreach (int articleId in _articlesCountRestrictions.Keys)
			{
				int before = GetMaxGradeForArticle(articleId, current);
				int after = GetMaxGradeForArticle(articleId, current + 1);
				// An article is listed when its max grade rises at the next level, and the new
				// grade is passed when fetching its room data.
				if (before < after)
				{
					articlesUnlockedOnThisLevel.Add(DataHelper.GetRoom(articleId, after, 1));
				}
			}
			return articlesUnlockedOnThisLevel;
		}
	}
	
	/// <summary>
	/// A mutable count and grade pair; the parameterless constructor leaves both at zero for levels
	/// filled before any limit.
	/// </summary>
	internal class CountGrade
	{
		internal CountGrade() {}
		
		internal CountGrade(int count, int grade)
		{
			this.count = count;
			this.grade = grade;
		}

		internal int count, grade;
	}
}
