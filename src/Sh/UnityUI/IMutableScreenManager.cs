/*
 * Extends the screen manager queries with showing a screen by its type.
 */
using Sh.UnityUI.Screens;

namespace Sh.UnityUI
{
  public interface IMutableScreenManager : IScreenManager
  {
    T ShowScreen<T>() where T : BaseScreen;
  }
}
