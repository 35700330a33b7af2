/*
 * Arrow direction codes from 1: down, up, left, right; 0 is unnamed.
 */
namespace Sh.Settings
{
    public enum ArrowOrientation
    {
        DOWN = 1,
        UP = 2,
        LEFT = 3,
        RIGHT = 4,
    }
}
