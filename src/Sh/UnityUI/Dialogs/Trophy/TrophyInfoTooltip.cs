/*
 * A small tooltip for one trophy whose buttons either start placing it or open its info, both
 * through the trophies dialog given to Init. Every Hide, including the ones after a button, runs
 * the close callback after the base hide.
 */
namespace Sh.UnityUI.Dialogs.Trophy
{
  using System;
  using Sh.Settings;
  using Sh.Utils;
  using UnityEngine;
  using UnityEngine.UI;

  public class TrophyInfoTooltip : BaseTooltip
  {
    private TrophyData _data;
    private TrophiesDialog _trophiesDialog;
    private Action _closeCallback;
    
    public void Init(TrophyData data, TrophiesDialog trophiesDialog, Action closeCallback)
    {
      _data = data;
      _trophiesDialog = trophiesDialog;
      _closeCallback = closeCallback;
    }

    public void OnSetButtonClick()
    {
      _trophiesDialog.TrySetTrophyToPlacement(_data);
      Hide();
    }

    public void OnInfoButtonClick()
    {
      _trophiesDialog.ShowTrophyInfo(_data);
      Hide();
    }

    public override void Hide()
    {
      base.Hide();
      if (_closeCallback != null)
      {
        _closeCallback();
      }
    }
  }
}
