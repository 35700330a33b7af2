/*
 * Provides breeding settings and falls back to the default instance when no message is loaded.
 * Also derives the total breeding duration and a cooldown per throne grade.
 */
using Sh.Settings;

namespace Sh
{
	public class DataHelperBreeding : IDataHelperElement
	{
		private readonly IMessageWrapper<BreedingSettings> _data;

		public DataHelperBreeding()
		{
			_data = MessagesReaderFactory.CreateForMessage(BreedingSettings.DefaultInstance, 474u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader) 
		{
			_data.SetDataReader(reader);
		}

		public void Clear() { _data.Clear(); }

		public BreedingSettings GetBreedingSettings()
		{
			return _data.GetMessage() ?? BreedingSettings.DefaultInstance;
		}

		public int GetBreedingFullTime()
		{
			var currentSettings = GetBreedingSettings();
			// The full time is the sum of the three phases. For example, stand 5, talk 10 and
			// breeding 30 give 45.
			return currentSettings.StandTime + currentSettings.TalkTime + currentSettings.BreedingTime;
		}

		public int GetBreedingCooldown(int throneRoomGrade)
		{
			var currentSettings = GetBreedingSettings();
			foreach(var curSettings in currentSettings.SettingsByThroneGradeList)
			{
				if(curSettings.ThroneGrade != throneRoomGrade)
				{
					continue;
				}

				return curSettings.PregnancyCooldownSec;
			}

			// A throne grade with no matching entry gets a cooldown of 0.
			return 0;
		}
	}
}
