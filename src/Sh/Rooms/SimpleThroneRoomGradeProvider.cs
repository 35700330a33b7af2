/*
 * Grade provider that always returns the fixed value passed to its constructor.
 */
namespace Sh.Rooms
{
  public class SimpleThroneRoomGradeProvider : IThroneRoomGradeProvider
  {
    private readonly int _value;

    public SimpleThroneRoomGradeProvider(int value)
    {
      _value = value;
    }

    public int GetThroneRoomGrade()
    {
      return _value;
    }
  }
}
