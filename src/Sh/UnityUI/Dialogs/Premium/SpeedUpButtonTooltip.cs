/*
 * Tooltip type with no behavior beyond what BaseTooltip gives.
 */
namespace Sh.UnityUI.Dialogs.Premium
{
    public class SpeedUpButtonTooltip : BaseTooltip
    {
    }
}
