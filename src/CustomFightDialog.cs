/*
 * Declares an empty dialog type that only inherits BaseDialog.
 */
using Sh.UnityUI;

public class CustomFightDialog : BaseDialog
{
}
