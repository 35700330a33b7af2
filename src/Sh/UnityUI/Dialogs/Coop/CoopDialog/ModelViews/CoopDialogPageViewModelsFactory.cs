/*
 * Picks the page view model class from the dialog view model's current PageType, builds it with
 * the controller, model and invite, and binds it to the given page view. Every call creates a
 * fresh instance and caches nothing.
 */
using Sh.Clans;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views;
using Sh.Coop;
using Sh.Coop.Invites;

namespace Sh.UnityUI.Dialogs.Coop.CoopDialog.ModelViews
{
  
  public static class CoopDialogPageViewModelsFactory
  {
    public static void Create(ICoopController controller,ICoopDialogViewModel model, ICoopInvite invite, CoopDialogPageView view)
    {
      CoopDialogPageViewModelAbstract instance=null;
      switch (model.PageType)
      {
        // Unknown produces no instance, so the view is left unbound.
        case CoopDialogPageType.Unknown:
          break;
        case CoopDialogPageType.Start:
          instance = new CoopDialogPageViewModelStart(controller,model,invite);
          break;
        case CoopDialogPageType.SelectParticipationType:
          // Only the participation-type page needs the clan manager, which is read from the
          // session at creation time.
          IClanManager manager = Main.Instance.Session.ClanManager;
          instance = new Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews.CoopDialogPageViewModelSelectParticipateType(controller, model, invite, manager);
          break;
        case CoopDialogPageType.Waiting:
          instance = new CoopDialogPageViewModelWaiting(controller,model,invite);
          break;
        case CoopDialogPageType.PrepareBattleMap:
          instance = new CoopDialogPageViewModelPrepareBattleMap(controller,model,invite);
          break;
        case CoopDialogPageType.Shop:
          instance = new CoopDialogPageViewModelShop(controller,model,invite);
          break;
        // Any page type missing from this switch throws instead of silently leaving the view
        // unbound.
        default:
          throw new System.ArgumentOutOfRangeException();
      }

      if (instance != null)
        instance.BindView(view);
    }
  }
}
