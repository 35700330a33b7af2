/*
 * Implements ILoggerToUI with a Log that discards every message.
 */
namespace Sh.ErrorHandling
{

public class EmptyLoggerToUI : ILoggerToUI
{
    public void Log(LogMessage message)
    {

    }
}

}
