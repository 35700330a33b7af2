/*
 * Part of loss recovery that draws itself into a notification dialog and can be applied.
 */
namespace Sh
{
    public interface ILossRecoveryElement
    {
        void ShowInDialog(UnityUI.ILossRecoveryNotificationView dialog);

        void Apply();
    }
}
