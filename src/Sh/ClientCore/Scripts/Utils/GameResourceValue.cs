/*
 * Pairs a resource type with an integer amount in one small value.
 */
namespace Sh.ClientCore.Scripts.Utils
{
    public struct GameResourceValue
    {
        public Settings.ResourceType Type;
        public int Value;

        public GameResourceValue(Settings.ResourceType type, int value)
        {
            Type = type;
            Value = value;
        }
    }
}
