/*
 * Tooltip type for portal info; adds nothing to BaseTooltip.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
    public class PortalInfoTooltip : BaseTooltip
    {
    }
}
