namespace Sh.ErrorHandling
{
    /// <summary>
    /// The logger to the game's UI of this folder; the same contract as Sh.Utils.ErrorHandling.ILoggerToUi.
    /// </summary>
    public interface ILoggerToUI : Sh.Utils.ErrorHandling.ILoggerToUi
    {
    }
}
