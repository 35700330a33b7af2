/*
 * Assistant comparison direction: more is 1, less is 2.
 */
namespace Sh.Settings
{
    public enum AssistantCompareType
    {
        COMPARE_MORE = 1,
        COMPARE_LESS = 2,
    }
}
