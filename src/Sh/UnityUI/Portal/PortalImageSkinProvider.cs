/*
 * Image skin provider bound to the portal skin type, adding nothing.
 */
namespace Sh.UnityUI.Portal
{
    public class PortalImageSkinProvider : ImageSkinProvider<PortalSkin>
    {
    }
}
