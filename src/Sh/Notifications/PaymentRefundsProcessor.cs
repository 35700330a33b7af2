using Sh.ServerInteraction;
using Sh.UnityUI.Dialogs.Refunds;

namespace Sh.Notifications {
    /// <summary>
    /// Refunded payments: the game must reload to take the refunded goods back, and the player is
    /// warned in a dialog that applies the warning itself.
    /// </summary>
    public class PaymentRefundsProcessor : INotificationProcessor {
        private readonly NotificationsManager _manager;
        private bool _shouldReload;

        public PaymentRefundsProcessor(NotificationsManager manager) {
            _manager = manager;
        }

        public void Process(Notification notification) {
            if (notification.Type == Notification.Types.NotificationType.PAYMENT_REFUND) {
                _shouldReload = true;
                _manager.Apply(notification.Id);
                Main.Instance.GuiManager.TryPerformActionOnActiveDialog<RefundWarningDialog>(dialog => dialog.SetShouldReload());
                return;
            }

            RefundWarningNotification data = notification.GetExtension(RefundWarningNotification.Ext);
            RefundWarningDialog warningDialog = Main.Instance.GuiManager.ShowDialog<RefundWarningDialog>();
            warningDialog.Init(data, notification.Id, _shouldReload);
        }

        public void Dispose() {
        }
    }
}
