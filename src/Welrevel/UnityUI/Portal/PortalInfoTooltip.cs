using UnityEngine;
using UnityEngine.UI;

namespace Welrevel.UnityUI.Portal
{
    /// <summary>
    /// Has no behavior of its own; it exists as a type for ShowTooltip.
    /// </summary>
    public class PortalInfoTooltip : BaseTooltip
    {
    }
}
