/*
 * Contract for a single check that reports a notification message and may show a dialog with a
 * success callback.
 */
using System;

namespace Sh.Checkers
{

public interface ISingleChecker
{
    bool Check();
    string GetNotificationMessage();
    void ShowDialog(Action successCallback);
    bool HasDialog();
}
}
