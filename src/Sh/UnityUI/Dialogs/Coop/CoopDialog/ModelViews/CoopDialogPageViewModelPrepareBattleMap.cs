/*
 * Page view model for the short pause before the coop battle map opens; it exposes the remote
 * partner and their power from the controller's battle map and opens the map through the dialog
 * view model.
 */
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views;
using Sh.Coop;
using Sh.Coop.BattleMap;
using Sh.Coop.Invites;
using Sh.UnityUI.Dialogs.Coop.CoopDialog.Views;

namespace Sh.UnityUI.Dialogs.Coop.CoopDialog.ModelViews
{
	public class CoopDialogPageViewModelPrepareBattleMap : CoopDialogPageViewModelAbstract, ICoopDialogPageViewModelPrepareBattleMap
	{
		public CoopDialogPageViewModelPrepareBattleMap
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
			CoopDialogPageViewPrepareBattleMap viewPrepareBattleMap = view as CoopDialogPageViewPrepareBattleMap;
			if (viewPrepareBattleMap != null)
			{
				viewPrepareBattleMap.Init(this);
			}
		}
		
		/// <summary>
		/// Read from the battle map again on each access, not cached.
		/// </summary>
		public ICoopParticipant RemotePartner => CoopController.BattleMap.GetParticipants().GetRemote();

		/// <summary>
		/// Goes through RemotePartner, so it reads the participants again.
		/// </summary>
		public int RemotePartnerPower => RemotePartner.Power;

		public void ShowBattleMap()
		{
			Model.ShowBattleMap();
		}
	}
}
