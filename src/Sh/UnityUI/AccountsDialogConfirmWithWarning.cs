/*
 * An internal subtype of AccountsDialogConfirm that adds no members.
 */
namespace Sh.UnityUI
{
    internal class AccountsDialogConfirmWithWarning : AccountsDialogConfirm
    {
    }
}
