/*
 * Modal victory dialog with a chest icon; both the back action and ReturnToManagement send the
 * active crusade to its management screen with a WIN result, then close this dialog.
 */
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
  public class CrusadeWinDialog : BaseDialog
  {
    [SerializeField] private Image _chestIcon;

    private void Start()
    {
      _chestIcon.sprite = Main.Instance.ResourcesManager.Icons.Get("chestGradeOctopus");
    }

    public override bool IsModal()
    {
      return true;
    }
    
    public override bool IsHandleBackForbidden()
    {
      return false;
    }
    
    public override void HandleBack()
    {
      ReturnToManagement();
    }

    public void TakeRewards ()
    {
      Main.Instance.Session.CrusadeManager.Active.CollectRewards();
    }
    
    public void ReturnToManagement()
    {
      Main.Instance.Session.CrusadeManager.Active.ShowManagementUi(BattleResultType.WIN);
      Hide(true);
    }
  }
}
