/*
 * Main view model of the coop dialog. It tracks the current page and a state behaviour that
 * decides the start page and the page shown after a squad change. It reacts to invite state,
 * squad, accept-result, lock and battle-map events from the invite and controller. Views listen to
 * OnRefresh, OnRefreshLock and OnHide, and most state changes end in SendRefresh. The constructor
 * subscribes to those events and picks either initiator or acceptance mode. Dispose must be called
 * to remove the subscriptions. The page factory creates page view models with this object as their
 * model.
 */
using System;
using Sh.Assets.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.Clans;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views;
using Sh.Coop;
using Sh.Coop.Invites;
using Sh.ServerInteraction;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Coop.CoopDialog.ModelViews
{
  public class CoopDialogViewModel : ICoopDialogViewModel
  {
    private readonly ICoopInvite _invite;
    private readonly ICoopController _controller;
    /// <summary>
    /// Set only through SetBehaviour. Init sets it in both branches, so it is never null once
    /// construction finishes.
    /// </summary>
    private ICoopDialogStateBehaviour _stateBehaviour;
    /// <summary>
    /// Page to return to when the shop closes. ShowShop records it only when leaving a non-shop
    /// page.
    /// </summary>
    private CoopDialogPageType _previousPageType;
    private CoopDialogPageType _pageType;
    /// <summary>
    /// Non-null means the dialog is accepting another player's invite rather than sending one. A
    /// failed accept, ShowBattleMap and CancelAcceptance clear it.
    /// </summary>
    private InviteToAccept _currentAcceptance;
    public event Action OnRefresh;
    public event Action OnRefreshLock;
    public event Action OnHide;

    private readonly ICoopResourcesViewModel _resources;
    private readonly ICoopViewHolder _viewHolder;
    private IClanManager _clanManager;

    public bool PreparingToCancel { get; private set; }

    public ICoopAdsProvider AdsProvider { get; private set; }

    public CoopDialogViewModel(ICoopViewHolder viewHolder, ICoopInvite coopInvite, ICoopController controller, InviteToAccept acceptance,
      LocationResourcesCollection resources, IClanManager clanManager)
    {
      this._viewHolder = viewHolder;
      this._invite = coopInvite;
      this._controller = controller;
      this._clanManager = clanManager;

      this.AdsProvider = new CoopAdsProvider();
      // Falls back to the acceptance the invite has already processed when none is passed in.
      this._currentAcceptance = acceptance ?? _invite.ProcessedAcceptance;
      this._resources = new CoopResourcesViewModel(resources);
      // Runs inside the constructor, so the first SendRefresh has no listeners yet. Views have to
      // read PageType themselves after subscribing.
      Init();
    }

    private void Init()
    {
      Subscribe();
      if (_currentAcceptance == null)
      {
        ShowInviteForInitiator();
      }
      else
      {
        ShowInviteForAccept();
      }
    }

    public bool WaitingForAcceptance
    {
      // True only after the acceptance has been sent, not merely when one exists.
      get { return _currentAcceptance != null && _currentAcceptance.AcceptSent; }
    }

    public string HintTitle
    {
      get { return Localization.Get("LID.CoopDialog.HintTitle"); }
    }

    public string HintText
    {
      get { return Localization.Get("LID.CoopDialog.HintText"); }
    }

    public CoopInviteInitiator InviteInitiator
    {
      // Built anew on every read from the current acceptance, which may be null in initiator mode.
      get { return CoopInviteInitiator.Create(_currentAcceptance, Main.Instance.Session.ClanManager); }
    }

    public int MultiplierPercentValue
    {
      // Returns 0 when the controller has no ether modifier.
      get { return _controller.EtherModifier == null ? 0 : _controller.EtherModifier.PercentModifier; }
    }

    public CoopDialogPageType PageType
    {
      get { return _pageType; }
      private set
      {
        // The setter coerces Unknown to Start and logs an error.
        if (value == CoopDialogPageType.Unknown)
        {
          Logger.Error("Unexpected CoopDialogPageType!");
          _pageType = CoopDialogPageType.Start;
        }
        else
        {
          _pageType = value;
        }
      }
    }

    public CoopParticipationType ParticipationType
    {
      get { return _invite.GetParticipateType(); }
    }

    public void SetParticipateType(CoopParticipationType participateType)
    {
      _invite.SetParticipateType(participateType);
    }

    public bool IsAcceptedInvite
    {
      get { return (_currentAcceptance != null); }
    }

    public bool InviteIsActive
    {
      get { return (_invite.IsActive()); }
    }

    public CoopInviteType InviteType
    {
      // In acceptance mode the type comes from the acceptance being handled. Otherwise it comes
      // from the invite's active type.
      get { return IsAcceptedInvite ? _currentAcceptance.InviteType : _invite.GetActiveInviteType(); }
    }

    public ICoopResourcesViewModel GetResources()
    {
      return _resources;
    }

    public bool IsLocked
    {
      get { return _controller.Locker.IsLocked(); }
    }

    public void CreateSquad()
    {
      // The squad dialog and its presenter are created only inside the first callback. SendRefresh
      // is passed as the second callback.
      _invite.EnsureEnoughResources(() =>
      {
        CoopCreateSquadDialog dialog = Main.Instance.GuiManager.ShowDialog<CoopCreateSquadDialog>();
        new CoopCreateSquadPresenter(dialog, _invite);
      }, SendRefresh);
    }

    private void SetBehaviour(CoopDialogState state)
    {
      this._stateBehaviour = CoopDialogStateBehavioursFactory.GetBehaviour(state);
    }

    private void Subscribe()
    {
      this._viewHolder.OnCloseShop += CloseShop;
      _controller.OnDisabled += OnDisable;
      _controller.Locker.OnStateChanged += HandleLockStateChanged;
      _invite.OnStateChanged += HandleInviteChanged;
      _invite.OnSquadChanged += HandleSquadChanged;
      _invite.OnAcceptResult += HandleInviteAcceptResult;
      _controller.BattleMap.OnStateChanged += OnBattleMapStateChanged;
    }

    /// <summary>
    /// Undoes each subscription made in Subscribe and disposes the resources view model that the
    /// constructor created.
    /// </summary>
    public void Dispose()
    {
      this._viewHolder.OnCloseShop -= CloseShop;
      _controller.OnDisabled -= OnDisable;
      _resources.Dispose();
      _controller.Locker.OnStateChanged -= HandleLockStateChanged;
      _invite.OnStateChanged -= HandleInviteChanged;
      _invite.OnSquadChanged -= HandleSquadChanged;
      _invite.OnAcceptResult -= HandleInviteAcceptResult;
      _controller.BattleMap.OnStateChanged -= OnBattleMapStateChanged;
    }

    private void OnDisable()
    {
      Hide();
    }

    public void CreateViewModel(CoopDialogPageView pageView)
    {
      CoopDialogPageViewModelsFactory.Create(_controller, this, _invite, pageView);
    }

    private void HandleLockStateChanged()
    {
      if (OnRefreshLock != null)
      {
        OnRefreshLock();
      }
    }

    /// <summary>
    /// Any battle-map state change moves to the battle-map preparation page and clears a pending
    /// cancel.
    /// </summary>
    private void OnBattleMapStateChanged()
    {
      PreparingToCancel = false;
      PageType = CoopDialogPageType.PrepareBattleMap;
      SendRefresh();
    }

    /// <summary>
    /// Maps the invite's actual state to a page. Unknown and nothing reset the behaviour to
    /// Initialize, and invite shows Waiting. Active opens the battle map unless the preparation
    /// page is already showing, and disabled hides the dialog. An unlisted state throws before the
    /// refresh.
    /// </summary>
    private void HandleInviteChanged()
    {
      PreparingToCancel = false;

      switch (_invite.ActualState)
      {
        case CoopState.Types.Type.COOP_STATE_UNKNOWN:
        case CoopState.Types.Type.COOP_STATE_NOTHING:
          SetBehaviour(CoopDialogState.Initialize);
          PageType = _stateBehaviour.StartPage;
          break;
        case CoopState.Types.Type.COOP_STATE_INVITE:
          PageType = CoopDialogPageType.Waiting;
          break;
        case CoopState.Types.Type.COOP_STATE_PREPARE_START:
          PageType = CoopDialogPageType.PrepareBattleMap;
          break;
        case CoopState.Types.Type.COOP_STATE_ACTIVE:
          if (PageType != CoopDialogPageType.PrepareBattleMap)
          {
            ShowBattleMap();
          }

          break;
        case CoopState.Types.Type.COOP_STATE_DISABLED:
          Hide();
          break;
        default:
          throw new ArgumentOutOfRangeException();
      }

      SendRefresh();
    }

    private void HandleSquadChanged()
    {
      // If the player has left the clan while on an accepted clan invite, the dialog returns to
      // the initial start page and shows a notice. In every other case the current behaviour picks
      // the next page and runs its post-change step.
      if (IsAcceptedInvite && InviteType == CoopInviteType.COOP_INVITE_CLAN && !_clanManager.IsPlayerInClan())
      {
        SetBehaviour(CoopDialogState.Initialize);
        PageType = _stateBehaviour.StartPage;
        SendRefresh();
        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CoopInvite.Clan.ClanEmptyNotification"));
        return;
      }
      
      PageType = _stateBehaviour.OnSquadChangedPage;
      _stateBehaviour.PostSquadChangedAction(this);
      SendRefresh();
    }

    private void HandleInviteAcceptResult(bool result)
    {
      // On success the acceptance is kept and PreparingToCancel is set. On failure the acceptance
      // is dropped. Both outcomes then switch to the initiator flow.
      if (result)
      {
        PreparingToCancel = true;
        ShowInviteForInitiator();
      }
      else
      {
        ClearCurrentAcceptance();
        ShowInviteForInitiator();
      }
    }

    private void ClearCurrentAcceptance()
    {
      _currentAcceptance = null;
    }

    public void Hide()
    {
      if (OnHide != null)
      {
        OnHide();
      }
    }

    private void ShowInviteForInitiator()
    {
      // An active invite shows the invite-sent flow. Otherwise the initial flow is shown.
      SetBehaviour(_invite.IsActive() ? CoopDialogState.InviteSent : CoopDialogState.Initialize);
      PageType = _stateBehaviour.StartPage;
      SendRefresh();
    }

    private void ShowInviteForAccept()
    {
      SetBehaviour(CoopDialogState.Accept);
      PageType = _stateBehaviour.StartPage;
      SendRefresh();
    }

    public bool ValidateSendInvite()
    {
      // Refuses to send from a location other than the player's normal one.
      if (Game.IsNotOurNormalLocation())
      {
        Logger.Error("CoopPageSelectParticipateTypePresenter.ValidateSendInvite: Game.IsNotOurNormalLocation()");
        return false;
      }

      // The result of the resource check decides validity. Its success callback does nothing, and
      // SendRefresh is passed as the second callback.
      return _invite.EnsureEnoughResources(() => { }, SendRefresh);
    }

    public void StartWithClan()
    {
      // Clan membership is checked before the resource validation, so a player outside a clan gets
      // only the clan notice.
      if (!Main.Instance.Session.ClanManager.IsPlayerInClan())
      {
        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CoopInvite.Clan.ClanEmptyNotification"));
        return;
      }

      if (!ValidateSendInvite())
      {
        return;
      }

      _invite.ClanMemberInvite.TryInitializeInvite();
    }

    public void StartWithFriends()
    {
      if (!ValidateSendInvite())
      {
        return;
      }

      _invite.FriendInvite.TryInitializeInvite();
    }

    public void StartWithRandom()
    {
      if (!ValidateSendInvite())
      {
        return;
      }

      _invite.RandomPlayerInvite.TryInitializeInvite();
    }

    public void BackToStart()
    {
      PageType = _stateBehaviour.StartPage;
      SendRefresh();
    }

    /// <summary>
    /// The guards run in order: active battle map, server lock, inactive invite, cancel already
    /// pending. Only when all pass is the lock taken and held until OnCancelResponse runs.
    /// PreparingToCancel stops a second request.
    /// </summary>
    public void CancelInvite()
    {
      if (_controller.BattleMap.IsActive())
      {
        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanCoopInvite.Cancel.Fail"));
        return;
      }

      if (_controller.Locker.IsLocked())
      {
        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.Point.Waiting.Server"));
        return;
      }

      if (!InviteIsActive)
      {
        return;
      }

      if (PreparingToCancel)
      {
        Logger.Error("invite already canceling!");
        return;
      }

      PreparingToCancel = true;
      _controller.Locker.Lock();
      _invite.TryCancel(OnCancelResponse);
    }

    private void OnCancelResponse(CoopInviteOperationStatus status)
    {
      // Releases the lock taken in CancelInvite before any outcome is handled.
      _controller.Locker.Unlock();
      switch (status)
      {
        case CoopInviteOperationStatus.SUCCESS:
          PreparingToCancel = false;
          SetBehaviour(CoopDialogState.Initialize);
          PageType = _stateBehaviour.StartPage;
          break;
        case CoopInviteOperationStatus.FAIL:
          PreparingToCancel = false;
          // On failure the preparation page stays as it is. If the invite has gone active, the
          // battle map opens and the method returns without a refresh. Otherwise the invite-sent
          // flow is restored.
          if (PageType == CoopDialogPageType.PrepareBattleMap)
          {
            break;
          }

          if (_invite.ActualState == CoopState.Types.Type.COOP_STATE_ACTIVE)
          {
            ShowBattleMap();
            return;
          }

          SetBehaviour(CoopDialogState.InviteSent);
          PageType = _stateBehaviour.StartPage;
          break;
        case CoopInviteOperationStatus.DISABLED:
          Hide();
          break;
        default:
          Logger.Error("unexpected invite operation status " + status);
          break;
      }

      SendRefresh();
    }

    public void AcceptInvite()
    {
      if (_currentAcceptance == null)
      {
        Logger.Error("CoopDialogManager.AcceptInvite is not initialized");
        return;
      }

      // The acceptance is marked as sent after TryAccept, so WaitingForAcceptance turns true.
      _invite.TryAccept(_currentAcceptance);
      _currentAcceptance.SendAcceptance();
    }

    public void ShowBattleMap()
    {
      // Hides the dialog, shows the controller's current view, then drops any acceptance so a
      // reopened dialog starts in initiator mode.
      Hide();

      _controller.ViewHolder.ShowCurrentView();
      ClearCurrentAcceptance();
    }

    public void CloseShop()
    {
      // Restores the page recorded by ShowShop.
      PageType = _previousPageType;
      SendRefresh();
    }

    public void ShowShop()
    {
      // For example, ShowShop from Waiting records Waiting. A second ShowShop keeps Waiting
      // instead of recording Shop, so CloseShop returns to Waiting.
      if (PageType != CoopDialogPageType.Shop)
      {
        _previousPageType = PageType;
      }

      PageType = CoopDialogPageType.Shop;
      SendRefresh();
    }

    public void CancelAcceptance()
    {
      // Leaves acceptance mode and shows the initial start page.
      ClearCurrentAcceptance();
      SetBehaviour(CoopDialogState.Initialize);
      PageType = _stateBehaviour.StartPage;
      SendRefresh();
    }

    private void SendRefresh()
    {
      // OnRefresh may have no subscribers, so it is raised only when non-null.
      if (OnRefresh != null)
      {
        OnRefresh();
      }
    }
  }
}
