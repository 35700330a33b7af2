/*
 * Shows a modal dialog when an attack fails. Init fills the title, description and button caption,
 * either from caller-supplied text or from a fail reason, and stores the action the single button
 * runs. OnClick invokes that action. By default it reloads the scene with a return-from-battle
 * reason; some reasons instead reload the scouted location, clear the scout screen's waiting
 * state, or request portal state. Init must run before OnClick, or the click only logs an error.
 */
using Sh.ResourceLoading.Icons;
using Sh.ServerInteraction;
using Sh.UnityUI.Screens;
using Sh.Utils.Log;
using System;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs
{
  public class PvpFailDialog : BaseDialog
  {
    [SerializeField]
    private Image _image;
    [SerializeField]
    private Text _title;
    [SerializeField]
    private Text _description;
    [SerializeField]
    private Text _buttonLabel;
    [SerializeField]
    private Image _customIcon;
    [SerializeField]
    private Sprite _onlineImage;
    [SerializeField]
    private RawIconLoader _iconLoader;
    /// <summary>
    /// Button action run by OnClick, null until one of the Init overloads assigns it.
    /// </summary>
    private Action _clickCallback;

    protected void Awake()
    {
      // Loads the "attentionBack" icon into _image, with a callback that activates the image's
      // game object.
      this._iconLoader.Load(this._image, (Action) (() => this._image.gameObject.SetActive(true)), "attentionBack");
    }

    public void Init(string localizedTitle, string localizedReason, string localizedButtonCaption)
    {
      // The text-only overload always uses the scene reload as its button action.
      this._clickCallback = new Action(this.ReloadGame);
      this._title.text = localizedTitle;
      this._description.text = localizedReason;
      this._buttonLabel.text = localizedButtonCaption;
    }

    public void Init(EAttackFailReason reason)
    {
      // The reload is assigned first so that reasons without their own handler keep it. Only
      // PLAYER_ONLINE, CONCURRENT_MODIFICATIONS and PORTAL_BATTLES_STOPPED replace it.
      this._clickCallback = new Action(this.ReloadGame);
      // Every reason shares this title key, whatever the description says.
      this._title.text = Localization.Get("LID.Attack.Fail.Reason.Concurent.Modifications.Title");
      switch (reason)
      {
        case EAttackFailReason.PLAYER_IN_BATTLE:
          this._description.text = Localization.Get("LID.Attack.Fail.Reason.Player.In.Batle");
          this._buttonLabel.text = Localization.Get("LID.Ok");
          break;
        case EAttackFailReason.PLAYER_ONLINE:
          // Only this reason swaps the custom icon sprite. SetNativeSize then resizes the image to
          // that sprite's own dimensions.
          this._customIcon.sprite = this._onlineImage;
          this._customIcon.SetNativeSize();
          this._description.text = Localization.Get("LID.Attack.Fail.Reason.Player.Online");
          this._buttonLabel.text = Localization.Get("LID.Ok");
          this._clickCallback = new Action(this.OnClickPlayerOnline);
          break;
        case EAttackFailReason.UNDER_PROTECTION:
          this._description.text = Localization.Get("LID.Attack.Fail.Reason.Player.Under.Protection");
          this._buttonLabel.text = Localization.Get("LID.Ok");
          break;
        case EAttackFailReason.CONCURRENT_MODIFICATIONS:
          this._description.text = Localization.Get("LID.Attack.Fail.Reason.Concurent.Modifications.Description");
          this._buttonLabel.text = Localization.Get("LID.Attack.Fail.Reason.Concurent.Modifications.Ok");
          this._clickCallback = new Action(this.OnClickConcurrentModifications);
          break;
        case EAttackFailReason.SERVER_STOP_PLANNED:
          this._description.text = Localization.Get("LID.Attack.Fail.Reason.Planned.Server.Stop.Description");
          this._buttonLabel.text = Localization.Get("LID.Ok");
          break;
        case EAttackFailReason.PORTAL_BATTLES_STOPPED:
          this._description.text = Localization.Get("LID.Attack.Fail.Reason.Portal.Battles.Stopped");
          this._buttonLabel.text = Localization.Get("LID.Ok");
          this._clickCallback = new Action(this.OnClickPortalBattlesStopped);
          break;
        case EAttackFailReason.TOURNEY_PHASE_COMPLETED:
          this._description.text = Localization.Get("LID.Attack.Fail.Reason.Tourney.PhaseComplete");
          this._buttonLabel.text = Localization.Get("LID.Ok");
          break;
        case EAttackFailReason.UNKNOWN_FAIL:
          this._description.text = Localization.Get("LID.Attack.Fail.Reason.Player.Unknown.Error");
          this._buttonLabel.text = Localization.Get("LID.Ok");
          break;
        case EAttackFailReason.BATTLE_NOT_COMPLETED:
          this._description.text = Localization.Get("LID.Combat.Validation.Time");
          this._buttonLabel.text = Localization.Get("LID.Ok");
          break;
        case EAttackFailReason.CAPTCHA:
          this._description.text = Localization.Get("LID.Captcha.Debuf.Description");
          this._buttonLabel.text = Localization.Get("LID.Ok");
          break;
        // Reasons not listed above get the same text as UNKNOWN_FAIL.
        default:
          this._description.text = Localization.Get("LID.Attack.Fail.Reason.Player.Unknown.Error");
          this._buttonLabel.text = Localization.Get("LID.Ok");
          break;
      }
    }

    private void OnClickConcurrentModifications()
    {
      // Outside a visit location, or when the location is not a ScoutedLocation, the click does
      // nothing and the dialog stays open.
      if (!Game.IsVisitLocation())
        return;
      ScoutedLocation location = Game.Instance.Location as ScoutedLocation;
      if (location == null)
        return;
      // The loading scene is shown before the location reload starts.
      Main.Instance.SceneController.ShowLoadingScene();
      location.ReloadLocation();
    }

    private void OnClickPlayerOnline()
    {
      if (Game.IsVisitLocation())
      {
        // Clears the scout screen's waiting-for-response flag when that screen is found. The
        // dialog is hidden in either case.
        ScoutScreen screen = Main.Instance.ScreenManager.GetScreen<ScoutScreen>();
        if (screen != null)
          screen.SetWaitingForResponse(false);
      }
      this.Hide(false);
    }

    private void OnClickPortalBattlesStopped()
    {
      // During a visit this requests fresh portal state and closes the dialog. Elsewhere it does
      // the same full reload as ReloadGame.
      if (Game.IsVisitLocation())
      {
        PortalCommands.SendGetPortalState();
        this.Hide(false);
      }
      else
        Main.Instance.SceneController.Reload(ReloadReason.ReturnFromBattle);
    }

    private void ReloadGame()
    {
      Main.Instance.SceneController.Reload(ReloadReason.ReturnFromBattle);
    }

    public void OnClick()
    {
      // A null callback means Init was never called, so the click only logs an error.
      if (this._clickCallback != null)
        this._clickCallback();
      else
        Logger.Error("No click handler specified. Must be initialized in Init()");
    }

    public override bool IsModal()
    {
      // The dialog always reports itself as modal.
      return true;
    }
  }
}
