/*
 * Page view model for the coop shop page; it binds to the shop page view and passes along the
 * dialog's resource view model.
 */
using Sh.Assets.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views;
using Sh.Coop;
using Sh.Coop.Invites;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews
{
	public class CoopDialogPageViewModelShop : CoopDialogPageViewModelAbstract, ICoopDialogPageViewModelShop
	{
		public CoopDialogPageViewModelShop
		(
			ICoopController coopController, 
			ICoopDialogViewModel model,
			ICoopInvite invite
		)
			: base(coopController, model, invite)
		{
		}

		public override void BindView(CoopDialogPageView view)
		{
			// Views of any other type are left alone.
			CoopDialogPageViewShop coopDialogPageViewShop = view as CoopDialogPageViewShop;
			if (coopDialogPageViewShop != null)
			{
				coopDialogPageViewShop.Init(this);
			}
		}

		public ICoopResourcesViewModel GetResources()
		{
			// The dialog view model's shared resource wrapper is returned as is, not a new one.
			return Model.GetResources();
		}
	}
}
