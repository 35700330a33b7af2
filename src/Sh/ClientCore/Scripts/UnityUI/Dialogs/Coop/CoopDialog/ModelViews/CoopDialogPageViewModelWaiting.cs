/*
 * Page view model for the waiting page shown while a coop invite is out. It gives the elapsed
 * waiting time, a title localization key for the invite type and whether more friends can be
 * added, and sends cancel requests to the dialog view model.
 */
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views;
using Sh.Coop;
using Sh.Coop.Invites;
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews
{
	public class CoopDialogPageViewModelWaiting : CoopDialogPageViewModelAbstract, ICoopDialogPageViewModelWaiting
	{
		public CoopDialogPageViewModelWaiting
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
			CoopDialogPageViewWaiting viewWaiting = view as CoopDialogPageViewWaiting;
			if (viewWaiting != null)
			{
				viewWaiting.Init(this);
			}
		}
		
		/// <summary>
		/// Current server time minus the active invite's start time, in the same units as
		/// GameTime.ServerTime.
		/// </summary>
		public int WaitingTime => GameTime.ServerTime - CoopInvite.GetActiveInviteStartTime();
		
		public bool PreparingToCancel => Model.PreparingToCancel;

		public string GetWaitingPageTitle
		{
			get
			{
				// Returns a localization key, not localized text; unknown or unlisted invite types
				// are logged and give an empty string.
				switch (InviteType)
				{
					case CoopInviteType.COOP_INVITE_UNKNOWN:
						Logger.Error("Unexpected Invite Type!");
						return string.Empty;

					case CoopInviteType.COOP_INVITE_CLAN:
						return "LID.CoopDialog.WaitingPage.Title.Clan";
						
					case CoopInviteType.COOP_INVITE_FRIENDS:
						return "LID.CoopDialog.WaitingPage.Title.Friends";
						
					case CoopInviteType.COOP_INVITE_RANDOM:
						return "LID.CoopDialog.WaitingPage.Title.Random";

					default:
						Logger.Error("can't find localization for invite type " + InviteType);
						return string.Empty;
				}
			}
		}
		
		public bool CanAddMoreFriends 
		{
			get
			{
				// More friends can be added only to a friends invite that has not been accepted
				// yet.
				return InviteType == CoopInviteType.COOP_INVITE_FRIENDS && !IsAcceptedInvite;
			}
		}

		public void CancelInvite()
		{
			Model.CancelInvite();
		}

		public void AddMoreFriends()
		{
			// Logs the error and does nothing unless a friends invite is active, so the friends
			// list never opens for other invite types.
			if (!InviteIsActive || InviteType != CoopInviteType.COOP_INVITE_FRIENDS)
			{
				Logger.Error("CoopDialogManager.AddMoreFriends unexpected function call!");
				return;
			}

			CoopInvite.ShowFriendsList();
		}
	}
}
