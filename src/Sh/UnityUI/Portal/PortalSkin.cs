/*
 * Portal skin type; adds no members to its base skin.
 */
namespace Sh.UnityUI.Portal
{
    public class PortalSkin : BaseSkin
    {

    }
}
