/*
 * Fills a loss recovery view with a localized title, a description and an OK button that closes
 * the view. Each lost element then adds itself to the view.
 */
using System.Collections.Generic;

namespace Sh.UnityUI
{
    public static class LossRecoveryNotificationPresenter
    {
        public static void Show(ILossRecoveryNotificationView view, IEnumerable<ILossRecoveryElement> data)
        {
            view.SetTitle(Localization.Get("LID.LossRecoveryNotification.Title"));
            view.SetDescription(Localization.Get("LID.LossRecoveryNotification.Description"));
            view.SetOkButton(Localization.Get("LID.LossRecoveryNotification.Ok"), view.Close);
            foreach (ILossRecoveryElement lostValue in data)
            {
                lostValue.ShowInDialog(view);
            }
        }
    }
}
