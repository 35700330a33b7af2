/*
 * Button handlers for the main screen debug panel: upgrade the throne to max, run a memory test
 * and open debug settings, or skip the current tutorial.
 */
using Sh.UI;
using UnityEngine;

namespace Sh.UnityUI.Screens {
  public class MainScreenDebugUi : MonoBehaviour {
    public void OnUpgrdeThroneToMaxClicked() {
      UpgradeThroneToMax.Execute();
    }

    public void OnDebugSettingsClicked() {
      Profiler.TestMemoryUsage();
      Main.Instance.GuiManager.ShowDialog<DebugSettingsDialog>();
    }

    public void OnSkipTutorialButtonClicked() {
      Main.Instance.Session.Tutorial.SkipCurrentTutorial();
    }
  }
}
