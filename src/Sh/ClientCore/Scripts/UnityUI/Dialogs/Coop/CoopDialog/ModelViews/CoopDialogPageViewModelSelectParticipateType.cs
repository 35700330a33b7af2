/*
 * Page view model for choosing how to find a coop partner: through the clan, through friends or at
 * random. It binds only to the matching page view, exposes picture names and a clan emblem, and
 * hands each choice straight to the parent dialog view model. The emblem comes from the player's
 * clan when there is one and is otherwise a fixed one built here.
 */
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views;
using Sh.Clans;
using Sh.Coop;
using Sh.Coop.Invites;
using static Sh.ServerInteraction.ClanInfo.Types;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews
{
	public class CoopDialogPageViewModelSelectParticipateType : CoopDialogPageViewModelAbstract, ICoopDialogPageViewModelSelectParticipateType
	{
		private readonly IClanManager _clanManager;
		
		public CoopDialogPageViewModelSelectParticipateType
		(
			ICoopController coopController, 
			ICoopDialogViewModel model,
			ICoopInvite invite,
			IClanManager clanManager
		)
			: base(coopController, model, invite)
		{
			_clanManager = clanManager;
		}

		public override void BindView(CoopDialogPageView view)
		{
			// Any other view type is ignored silently, and Init is not called.
			CoopDialogPageViewSelectParticipateType coopDialogPageViewSelectParticipateType = view as CoopDialogPageViewSelectParticipateType;
			if (coopDialogPageViewSelectParticipateType != null)
			{
				coopDialogPageViewSelectParticipateType.Init(this);
			}
		}

		/// <summary>
		/// Picture names are fixed strings, handed to the view as they are.
		/// </summary>
		public string ClanPicture => "inviteClan";
		
		public string FriendsPicture => "inviteFriends";
		
		public string RandomPicture => "inviteRandom";

		private bool HasClan => _clanManager.IsPlayerInClan();

		public ClanEmblem ClanEmblem
		{
			get
			{
				if (HasClan)
				{
					// Reached only after IsPlayerInClan returned true, so the clan is read through
					// GetPlayerClanSafe at that point.
					return _clanManager.GetPlayerClanSafe().Emblem;
				}
				
				// A fixed stand-in emblem for players without a clan. The emblem here is frame, back
				// (which carries its own colour), icon and icon colour.
				return new ClanEmblem
				(
					_frameId: 1,
					_backId: 3,
					_iconId: 11,
					_iconColorId: 102
				);
			}
		}

		public void StartWithClan()
		{
			// Each start option forwards to the dialog view model, which chooses what happens
			// next.
			Model.StartWithClan();
		}
		
		public void StartWithFriends()
		{
			Model.StartWithFriends();
		}
		
		public void StartWithRandom()
		{
			Model.StartWithRandom();
		}

		public void BackToStart()
		{
			Model.BackToStart();
		}
	}
}
