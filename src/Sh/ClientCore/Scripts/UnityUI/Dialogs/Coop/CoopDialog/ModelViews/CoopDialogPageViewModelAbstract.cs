/*
 * Base class for the coop dialog's page view models. Each page gets the coop controller, the
 * shared dialog view model and the invite. The invite properties below only forward to the dialog
 * view model, and subclasses attach to a page view through BindView.
 */
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views;
using Sh.Coop;
using Sh.Coop.Invites;
using Sh.ServerInteraction;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews
{
  public abstract class CoopDialogPageViewModelAbstract
  {
    protected ICoopDialogViewModel Model;
    protected ICoopController CoopController;
    protected ICoopInvite CoopInvite;

    protected CoopDialogPageViewModelAbstract(ICoopController coopController, ICoopDialogViewModel model, ICoopInvite invite)
    {
      Model = model;
      CoopController = coopController;
      CoopInvite = invite;
    }

    public bool IsAcceptedInvite => Model.IsAcceptedInvite;

    public CoopInviteInitiator InviteInitiator => Model.InviteInitiator;

    public bool InviteIsActive => Model.InviteIsActive;

    public CoopInviteType InviteType => Model.InviteType;

    /// <summary>
    /// The page factory calls this once, right after it builds the instance.
    /// </summary>
    public abstract void BindView(CoopDialogPageView view);
  }
}
