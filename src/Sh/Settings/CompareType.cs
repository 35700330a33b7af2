/*
 * Comparison operators numbered 1 to 5; a value of 0 matches none.
 */
namespace Sh.Settings
{
    public enum CompareType 
    {
        EQUAL = 1,
        LESS = 2,
        LESS_OR_EQUAL = 3,
        MORE = 4,
        MORE_OR_EQUAL = 5
    }
}
