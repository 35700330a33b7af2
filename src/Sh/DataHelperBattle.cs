/*
 * Reads one battle settings message and returns the duration configured for a battle type, falling
 * back to the message's default duration.
 */
using System.Linq;
using Sh.Settings;

namespace Sh
{
	public class DataHelperBattle : IDataHelperElement
	{
		readonly IMessageWrapper<BattleSettings> _battleSettings;

		public DataHelperBattle()
		{
		    _battleSettings = MessagesReaderFactory.CreateForMessage(BattleSettings.DefaultInstance, 130);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_battleSettings.SetDataReader(reader);
		}

		public void Clear()
		{
			_battleSettings.Clear();
		}

	    public double GetBattleDurationForType(BattleType type)
	    {
	        // The first listed duration whose type matches wins, so later duplicates are ignored.
	        // No match returns DefaultBattleDuration.
	        var battleDuration = _battleSettings.GetMessage().BattleDurationsList.FirstOrDefault(bd => bd.BattleType == type);
	        if (battleDuration == null)
	        {
	            return _battleSettings.GetMessage().DefaultBattleDuration;
	        }

	        return battleDuration.Duration;
	    }
	}
}
