/*
 * Serves tutorial data from three lazily read sources that share one reader and are cleared
 * together. They are a settings message holding the tutorial list, a plain collection of
 * assistants and a keyed collection of tutorial battles. Missing tutorials and battles return null
 * without logging.
 */
using System.Collections;
using System.Collections.Generic;
using Sh.Settings;

namespace Sh
{
	public class DataHelperTutorial : IDataHelperElement
	{
		readonly IMessageWrapper<TutorialSettings> _data;
		
		readonly IMessagesCollection<TutorialAssistant> _assistantsData;
		readonly IMessagesDictionary<TutorialBattle> _battlesData;

		public DataHelperTutorial()
		{
			_data = MessagesReaderFactory.CreateForMessage(TutorialSettings.DefaultInstance, 322);
			_assistantsData = MessagesReaderFactory.CreateForRepeated(TutorialAssistant.DefaultInstance, 330);
			_battlesData = MessagesReaderFactory.CreateForRepeatedWithId(TutorialBattle.DefaultInstance, 442);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_data.SetDataReader(reader);

			_assistantsData.SetDataReader(reader);
			_battlesData.SetDataReader(reader);
		}

		public void Clear()
		{
			_data.Clear();

			_assistantsData.Clear();
			_battlesData.Clear();
		}

		/// <summary>
		/// Scans the tutorial list in order and returns the first tutorial with a matching id, or
		/// null when none matches.
		/// </summary>
		public Settings.Tutorial GetTutorial(int id)
		{
			var helpSettings = _data.GetMessage();
			for (int i = 0; i < helpSettings.TutorialsList.Count; i++)
			{
				var tutorial = helpSettings.TutorialsList[i];
				if (tutorial.Id == id)
				{
					return tutorial;
				}
			}
			return null;
		}

		public IList<Settings.Tutorial> GetAllTutorials()
		{
			return _data.GetMessage().TutorialsList;
		}

		public IList<TutorialAssistant> GetTutorialAssistantList()
		{
			return _assistantsData.GetCollection();
		}

		/// <summary>
		/// A missing battle returns null rather than a default instance, so callers must check the
		/// result.
		/// </summary>
		public TutorialBattle GetTutorialBattle(int battleId)
		{
			TutorialBattle battle;
			if (!_battlesData.TryGetValue(battleId, out battle))
			{
				return null;
			}

			return battle;
		}
	}
}
