namespace Sh.ErrorHandling
{
    /// <summary>
    /// Sends error reports with the session log to the log collector, at most MaxReports per
    /// subsession. The log collector is an outside service that this program does not have: the
    /// reports are kept in memory only (the last one and the count).
    /// </summary>
    public class ErrorLogSender
    {
        public enum Tag
        {
            SilentError,
            Error,
            Exception,
            CriticalError,
            Assert,
            ManualLog,
            BattleTest
        }

        private const int MaxReports = 10;

        private int _sentCount;

        public string LastReport { get; private set; }

        public void Send(Tag tag, Statistics.ClientErrorType errorType, string message, string stackTrace, string state,
            string log)
        {
            bool requested = tag == Tag.ManualLog || tag == Tag.BattleTest;
            if (!requested && _sentCount >= MaxReports)
            {
                return;
            }
            _sentCount++;
            LastReport = string.Format("{0} {1} [{2}] {3}\n{4}", tag, errorType, state, message, stackTrace);
        }

        public void ResetSentCount()
        {
            _sentCount = 0;
        }
    }
}
