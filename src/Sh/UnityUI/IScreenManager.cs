/*
 * Queries and removal for screens keyed by type, plus showing the loading screen.
 */
using Sh.UnityUI.Screens;

namespace Sh.UnityUI
{
  public interface IScreenManager
  {
    T GetScreen<T>() where T : BaseScreen;

    LoadingScreen ShowLoadingScreen();

    bool HasScreen<T>() where T : BaseScreen;

    bool IsCurrentScreen<T>() where T : BaseScreen;

    void RemoveScreen(BaseScreen screen);
  }
}
