/*
 * Forwards each grade request to a replaceable inner provider, so code holding this wrapper sees
 * the new source after SetDelegate without getting a new reference.
 */
namespace Sh.Rooms
{
  public class WrappedThroneRoomGradeProvider : IThroneRoomGradeProvider
  {
    private IThroneRoomGradeProvider _delegateProvider;

    public WrappedThroneRoomGradeProvider(IThroneRoomGradeProvider delegateProvider)
    {
      _delegateProvider = delegateProvider;
    }

    public void SetDelegate(IThroneRoomGradeProvider value)
    {
      _delegateProvider = value;
    }

    public int GetThroneRoomGrade()
    {
      return _delegateProvider.GetThroneRoomGrade();
    }
  }
}
