/// <summary>
/// Two horizontal directions, LEFT and RIGHT, with default enum values 0 and 1.
/// </summary>
public enum DirectionType
{
    LEFT,
    RIGHT
}
