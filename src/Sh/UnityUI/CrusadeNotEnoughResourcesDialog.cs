/*
 * Closes this notice on OK, then asks any active crusade dialog to show navigation toward the
 * crusade.
 */
using UnityEngine.UI;

namespace Sh.UnityUI
{
  public class CrusadeNotEnoughResourcesDialog : BaseDialog
  {
    public CrusadeNotEnoughResourcesDialog() { }
    public void OnOkClick()
    {
      Hide(true);
      Main.Instance.GuiManager.TryPerformActionOnActiveDialog<CrusadeDialog>(delegate(CrusadeDialog dialog)
      {
        dialog.ShowNavigationToCrusade();
      });
    }
  }
}
