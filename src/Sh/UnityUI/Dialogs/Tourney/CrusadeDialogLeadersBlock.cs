/*
 * Shows the current crusade period's top leaders, rebuilding the list whenever the crusade manager
 * reports a short-state or current-season update. Awake subscribes Refresh to both events and
 * refreshes at once, and OnDestroy removes the same handlers. Refresh shows a throbber while
 * leaders are null, a not-ready block for an empty list, or one panel per leader. Init stores the
 * open and close callbacks that the click handlers invoke without a null check.
 */
using System;
using System.Linq;
using Sh.Crusade;
using Sh.UI;
using Sh.UnityUI.Dialogs.Crusade.Components;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Tourney {
  public class CrusadeDialogLeadersBlock : MonoBehaviour {
    [SerializeField] private GameObject _openLeadersButton;
    [SerializeField] private GameObject _closeLeadersButton;
    [SerializeField] private GameObject _leadersThrobber;
    [SerializeField] private CrusadePeriodLeaderSmall _leaderPanelSmallPrefab;
    [SerializeField] private RectTransform _leadersHolder;
    [SerializeField] private GameObject _leadersBlock;
    [SerializeField] private GameObject _notReadyLeadersBlock;

    private Action _openSeasonsCallback;
    private Action _closeSeasonsCallback;

    /// <summary>
    /// Only the button for the opposite action stays visible: true shows close and hides open.
    /// </summary>
    public void SetLeadersOpened(bool value) {
      _openLeadersButton.SetActive(!value);
      _closeLeadersButton.SetActive(value);
    }

    public void Awake() {
      Manager.ShortStateUpdated += Refresh;
      Manager.PeriodsInfo.OnCurrentSeasonUpdated += Refresh;
      Refresh();
    }

    protected void OnDestroy() {
      Manager.ShortStateUpdated -= Refresh;
      Manager.PeriodsInfo.OnCurrentSeasonUpdated -= Refresh;
    }
    
    public void OnOpenLeadersClick() {
      _openSeasonsCallback();
    }
    
    public void OnCloseLeadersClick() {
      _closeSeasonsCallback();
    }

    private void Refresh() {
      var response = Manager.PeriodsInfo.CurrentTopLeaders;
      if (response == null) {
        _leadersThrobber.SetActive(true);
        _notReadyLeadersBlock.SetActive(false);
        _leadersBlock.SetActive(false);
        return;
      }
      _leadersThrobber.SetActive(false);
      
      if (!response.Any()) {
        _leadersBlock.SetActive(false);
        _notReadyLeadersBlock.SetActive(true);
        return;
      }

      // Clears panels from the previous refresh so repeated updates don't stack duplicates.
      _leadersHolder.DestroyChildren();
      _leadersBlock.SetActive(true);
      _notReadyLeadersBlock.SetActive(false);
      
      foreach (var player in response) {
        Instantiate(_leaderPanelSmallPrefab, _leadersHolder, false).Init(player);
        // The panel is created before this check, so places 1, 2, 3, 4, 5 yield four panels, then
        // the loop stops.
        if (player.Place > 3) {
          Logger.Error("TourneyDialogLeadersBlock.Refresh too much characters");
          break;
        }
      }
    }

    /// <summary>
    /// Read through Main.Instance on every access, so it follows the session's current manager.
    /// </summary>
    private static CrusadeManager Manager => Main.Instance.Session.CrusadeManager;
    
    public void Init(Action openSeasonsCallback, Action closeSeasonsCallback) {
      _openSeasonsCallback = openSeasonsCallback;
      _closeSeasonsCallback = closeSeasonsCallback;
    }
  }
}
