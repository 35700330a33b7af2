/*
 * Safe area sides as bit values; All covers Horizontal and Bottom but not Top.
 */
namespace Sh.UnityUI.ScreenSafeFields
{
    public enum ScreenSafeFieldPosition
    {
        Horizontal = 1, // 1 << 0
        Bottom     = 2, // 1 << 1
        All        = 3, // 1 << 0 | 1 << 1
        Top        = 4  // 1 << 2
    }
}
