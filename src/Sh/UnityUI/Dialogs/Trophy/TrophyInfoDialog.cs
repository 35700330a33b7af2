/*
 * Fills the trophy detail dialog from a TrophyData using one of four layouts: hidden and not
 * received, visible and not received, received below the top level, and fully received. Each
 * layout sets the titles, condition texts, progress bar, timestamp and how the 3D model is
 * rendered. Init also decides which pedestal buttons appear, based on ownership, lock state and
 * the pedestal manager. The place and remove buttons act through the pedestal manager or hand the
 * trophy to a trophies dialog, reusing the parent dialog when Init was given one.
 */
namespace Sh.UnityUI.Dialogs.Trophy
{
  using System;

  using SysRandom = System.Random;

  using Sh.Settings;
  using Sh.Trophy;
  using Sh.UnityUI.Dialogs;
  using Sh.UnityUI.GuiSystem;
  using Sh.Utils;

  using UnityEngine;
  using UnityEngine.UI;
  using Sh.UnityUI.ProgressBars;


  public class TrophyInfoDialog : BaseDialog
  {
    [SerializeField]
    private TrophyUIModelRenderer _trophyRenderer;
    [SerializeField]
    private Text _nameTitle;
    [SerializeField]
    private Text _levelTitle;
    [SerializeField]
    private Text _receiveConditionsTitle;
    [SerializeField]
    private Text _receiveConditionsDesc;
    [SerializeField]
    private Text _maxReceivedLabel;
    [SerializeField]
    private GameObject _progressBarContainer;
    [SerializeField]
    private BaseProgressBar _progressBar;
    [SerializeField]
    private Text _receivedTimestampLabel;
    [SerializeField]
    private Text _notYetReceivedLabel;
    [SerializeField]
    private Button _removeTrophyButton;
    [SerializeField]
    private Button _placeTrophyButton;
    [SerializeField]
    private GameObject _bottomContent;
    [SerializeField]
    private Image _lockedIcon;
    [SerializeField]
    private Image _unknownIcon;
    [SerializeField]
    private Text _descriptionText;
    [SerializeField]
    private Image _acceptImage;
    [SerializeField]
    private Image _glowImage;

    private TrophyData _data;
    private TrophiesDialog _trophiesDialog;

    /// <summary>
    /// isMyTrophy controls the pedestal buttons and, for hidden trophies, whether conditions and
    /// description are revealed.
    /// </summary>
    public void Init(TrophyData data, bool isMyTrophy, TrophiesDialog parentDialog = null)
    {
      _trophiesDialog = parentDialog;
      _data = data;

      bool isLocked = (_data.State == TrophyData.TrophyDataState.Locked);
      bool isTrophyPlaced = Game.Instance.Location.TrophyManager.HasTrophyOnPedestal(_data.Id);
      // At most one of the remove and place buttons is visible, and neither is shown for another
      // player's trophy or a locked one.
      _removeTrophyButton.gameObject.SetActive(isMyTrophy && !isLocked && isTrophyPlaced);
      _placeTrophyButton.gameObject.SetActive(isMyTrophy && !isLocked && !isTrophyPlaced);

      int level = _data.Level;
      int levelMax = _data.LevelCount;
      bool isHidden = _data.IsHidden;

      // Level is 0 exactly when the trophy has no reached grade, which is when it is Locked, so
      // this branch covers unreceived trophies.
      if (level == 0)
      {
        if (isHidden)
        {
          SetupHiddenNotReceived();
        }
        else
        {
          SetupVisibleNotReceived();
        }
      }
      else
      {
        // Level equal to LevelCount means the last grade in the list is reached, so there is no
        // upgrade to show progress toward.
        if (level == levelMax)
        {
          SetupMaxReceived(isMyTrophy);
        }
        else
        {
          SetupReceived(level, levelMax, isMyTrophy);
        }
      }

      // The pedestal marks are set after the layout, so every layout shows them the same way.
      _acceptImage.gameObject.SetActive(_data.IsOnPedestal);
      _glowImage.gameObject.SetActive(_data.IsOnPedestal);
    }

    public void HideButtons()
    {
      _bottomContent.SetActive(false);
    }

    /// <summary>
    /// A visible but unreceived trophy shows the first grade's condition and progress, with a
    /// desaturated grey model.
    /// </summary>
    private void SetupVisibleNotReceived()
    {
      _receiveConditionsTitle.text = Localization.Get("LID.Trophy.Info.Condition.NeverFulfilled");

      _maxReceivedLabel.gameObject.SetActive(false);
      _lockedIcon.gameObject.SetActive(true);

      _nameTitle.text = Localization.Get("LID.Trophy.Info.Name.Default", _data.Name);

      _receiveConditionsDesc.text = _data.ConditionsDescription;
      SetupDescription();
      _levelTitle.text = Localization.Get("LID.Trophy.Info.LevelTitle.NotReceived");
      SetupProgressBar();
      _notYetReceivedLabel.gameObject.SetActive(true);
      _receivedTimestampLabel.gameObject.SetActive(false);

      _trophyRenderer.EnableDesaturation();
      _trophyRenderer.RenderOne(_data.ModelName, TrophyUIModelRenderer.GlowType.Grayscale, _data.IsHidden && _data.State == TrophyData.TrophyDataState.Locked);
    }

    private void SetupHiddenNotReceived()
    {
      _receiveConditionsTitle.text = Localization.Get("LID.Trophy.Info.Condition.NeverFulfilled");
      _maxReceivedLabel.gameObject.SetActive(false);
      ((RectTransform)transform).SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 580f);
      _bottomContent.SetActive(false);
      _unknownIcon.gameObject.SetActive(true);

      _nameTitle.text = Localization.Get("LID.Trophy.Info.Name.Secret");
      _receiveConditionsDesc.text = Localization.Get("LID.Trophy.Info.Condition.SecretConditions");
      _levelTitle.gameObject.SetActive(false);
      _progressBarContainer.SetActive(false);
      _receivedTimestampLabel.gameObject.SetActive(false);

      _trophyRenderer.EnableSilhouetteEffect();
      _trophyRenderer.RenderOne(_data.ModelName, TrophyUIModelRenderer.GlowType.Dark, _data.IsHidden && _data.State == TrophyData.TrophyDataState.Locked);
    }

    private void SetupMaxReceived(bool isMyTrophy)
    {
      _levelTitle.text = Localization.Get("LID.Trophy.Info.LevelTitle.MaxReceived");
      _receiveConditionsTitle.text = Localization.Get("LID.Trophy.Info.Condition.MaxFulfilled");
      _maxReceivedLabel.gameObject.SetActive(true);
      _progressBarContainer.SetActive(false);

      SetupTimestampLabel();
      _notYetReceivedLabel.gameObject.SetActive(false);

      // Another player's hidden trophy keeps its conditions and description secret even when fully
      // received.
      if (_data.IsHidden && !isMyTrophy)
      {
        _receiveConditionsDesc.text = Localization.Get("LID.Trophy.Info.Condition.UnknownConditions");
        _descriptionText.gameObject.SetActive(false);
      }
      else
      {
        _receiveConditionsDesc.text = _data.ConditionsDescription;
        SetupDescription();
      }

      _nameTitle.text = Localization.Get("LID.Trophy.Info.Name.Default", _data.Name);

      // The last argument is false here and in SetupReceived, because a reached grade means State
      // is not Locked.
      _trophyRenderer.RenderOne(_data.ModelName, TrophyUIModelRenderer.GlowType.Light, _data.IsHidden && _data.State == TrophyData.TrophyDataState.Locked);
    }

    private void SetupReceived(int level, int levelMax, bool isMyTrophy)
    {
      // level and levelMax fill the title, for example level 2 of 3.
      _levelTitle.text = Localization.Get("LID.Trophy.Info.LevelTitle.Received", level, levelMax);
      _receiveConditionsTitle.text = Localization.Get("LID.Trophy.Info.Condition.Upgrade");
      _maxReceivedLabel.gameObject.SetActive(false);

      SetupTimestampLabel();
      _notYetReceivedLabel.gameObject.SetActive(false);

      _nameTitle.text = Localization.Get("LID.Trophy.Info.Name.Default", _data.Name);

      // The same secrecy rule applies here, and the progress bar is hidden as well.
      if (_data.IsHidden && !isMyTrophy)
      {
        _progressBarContainer.SetActive(false);
        _receiveConditionsDesc.text = Localization.Get("LID.Trophy.Info.Condition.UnknownConditions");
        _descriptionText.gameObject.SetActive(false);
      }
      else
      {
        SetupProgressBar();
        _receiveConditionsDesc.text = _data.ConditionsDescription;
        SetupDescription();
      }

      _trophyRenderer.RenderOne(_data.ModelName, TrophyUIModelRenderer.GlowType.Light, _data.IsHidden && _data.State == TrophyData.TrophyDataState.Locked);
    }

    private void SetupDescription()
    {
      var desc = _data.Description;
      var gameObjectActive = !string.IsNullOrEmpty(desc);
      // The description text is hidden whenever the localised description is empty.
      _descriptionText.gameObject.SetActive(gameObjectActive);
      _descriptionText.text = desc;
    }

    private void SetupTimestampLabel()
    {
      _receivedTimestampLabel.gameObject.SetActive(true);
      // The stored ReceiveDate from the player's record is formatted by DateUtils.GetDate.
      _receivedTimestampLabel.text = Localization.Get("LID.Trophy.Info.ReceivedTimestamp", DateUtils.GetDate(_data.ReceiveDate, true, true));
    }

    private void SetupProgressBar()
    {
      _progressBarContainer.SetActive(true);
      // Passes the per-grade span and progress, so a discontinuous counter shows 5 of 10 rather
      // than 15 of 20.
      _progressBar.SetProgress(_data.CounterLimit, _data.Progress);
    }

    public void OnRemoveButtonClick()
    {
      // Removal acts at once through the pedestal manager, and then the dialog closes.
      Game.Instance.Location.TrophyManager.RemoveTrophyFromPedestal(_data.Id);
      Hide(false);
    }

    public void OnPlaceButtonClick()
    {
      // The dialog closes before placement starts. When it was opened outside the trophies list, a
      // new trophies dialog is shown and initialised before the trophy is handed to it.
      Hide(false);
      if (_trophiesDialog == null)
      {
        TrophiesDialog trophiesDialog = Main.Instance.GuiManager.ShowDialog<TrophiesDialog>();
        trophiesDialog.Init();
        trophiesDialog.TrySetTrophyToPlacement(_data);
      }
      else
      {
        _trophiesDialog.TrySetTrophyToPlacement(_data);
      }
    }
  }
}
