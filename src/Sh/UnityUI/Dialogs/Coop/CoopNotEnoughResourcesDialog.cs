/*
 * OK hides the dialog, then asks the coop view holder to try closing the shop.
 */
using Sh.UnityUI;

namespace Sh.UnityUI.Dialogs.Coop
{
    public class CoopNotEnoughResourcesDialog : BaseDialog
    {
        public void OnOkClick()
        {
            Hide();
            Main.Instance.Session.Coop.ViewHolder.TryCloseShop();
        }
    }
}
