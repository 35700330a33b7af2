/*
 * Shared, lazily created fallback grade provider that logs an error whenever asked for a grade.
 */
using Sh.Utils.Log;

namespace Sh.Rooms
{
  public class EmptyThroneRoomGradeProvider : IThroneRoomGradeProvider
  {
    private static IThroneRoomGradeProvider _instance;

    private EmptyThroneRoomGradeProvider()
    {
    }

    public static IThroneRoomGradeProvider Instance
    {
      get
      {
        return _instance ?? (_instance = new EmptyThroneRoomGradeProvider());
      }
    }

    public int GetThroneRoomGrade()
    {
      Logger.Error("EmptyThroneRoomGradeProvider.GetThroneRoomGrade called");
      // Zero is returned after logging, so callers still receive a grade.
      return 0;
    }
  }
}
