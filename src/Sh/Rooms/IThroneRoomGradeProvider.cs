/*
 * Abstraction over a source of the throne room grade, an integer.
 */
namespace Sh.Rooms
{
  public interface IThroneRoomGradeProvider
  {
    int GetThroneRoomGrade();
  }
}
