/*
 * Game-object toggle skin provider bound to the portal skin type.
 */
namespace Sh.UnityUI.Portal
{
    public class PortalToggleGameObjectsSkinProvider : ToggleGameObjectsSkinProvider<PortalSkin>
    {
    }
}
