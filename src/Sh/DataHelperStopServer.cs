using Sh.Settings;

namespace Sh
{
    /// <summary>
    /// Settings of a planned server stop: how long before it the alert shows and battles stop, and
    /// each country's time shift for the stop time shown to the player.
    /// </summary>
    public class DataHelperStopServer : IDataHelperElement
    {
        private readonly IMessageWrapper<ServerStopMessageSettings> _data;

        public DataHelperStopServer()
        {
            _data = MessagesReaderFactory.CreateForMessage(ServerStopMessageSettings.DefaultInstance, SettingsTags.ServerStopMessageSettings);
        }

        public void SetDataReader(LazyCodedInputStreamReader reader)
        {
            _data.SetDataReader(reader);
        }

        public void Clear()
        {
            _data.Clear();
        }

        public int GetShowAlertTimeInterval()
        {
            return Settings().TimeToShowAlertWindow;
        }

        public int GetBattleStopTimeInterval()
        {
            return Settings().TimeToStopBattles;
        }

        /// <summary>
        /// The shift (hours from GMT) of the country's entry, 0 for a country without one.
        /// </summary>
        public int GetTimeShiftForCountry(string countryCode)
        {
            foreach (ServerStopMessageSettings.Types.GmtShiftToCountries shift in Settings().GmtShiftsList)
            {
                if (shift.CountriesList.Contains(countryCode))
                {
                    return shift.Shift;
                }
            }
            return 0;
        }

        private ServerStopMessageSettings Settings()
        {
            return _data.GetMessage() ?? ServerStopMessageSettings.DefaultInstance;
        }
    }
}
