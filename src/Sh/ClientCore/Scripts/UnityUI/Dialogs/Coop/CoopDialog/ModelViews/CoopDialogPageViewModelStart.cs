/*
 * Page view model behind the coop start page: it works out the participation type and its price,
 * the button and multiplier texts, the torch chest and the possible ether range. It reads the
 * dialog view model, the coop controller's ether modifier and game config. It raises its own
 * OnRefresh when the dialog view model refreshes, when an invite accept fails and after acceptance
 * is cancelled, so the view can redraw. The constructor subscribes to both sources before it reads
 * config and the location resources.
 */
using System;
using Sh.Assets.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.PageViews;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views;
using Sh.ClientCore.Scripts.Utils;
using Sh.Coop;
using Sh.Coop.Invites;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews
{
	public class CoopDialogPageViewModelStart : CoopDialogPageViewModelAbstract, ICoopDialogPageViewModelStart
	{
		public event Action OnRefresh;
		
		/// <summary>
		/// The configured maximum ether modifier percent, read once in the constructor and shown as
		/// long as no modifier has been bought.
		/// </summary>
		private readonly int _maxAvailableToBuyPercentsValue;
		private readonly LocationResourcesCollection _resources;
		
		public CoopDialogPageViewModelStart
		(
			ICoopController coopController, 
			ICoopDialogViewModel model,
			ICoopInvite invite
		)
			: base(coopController, model, invite)
		{
			Subscribe();
			
			_maxAvailableToBuyPercentsValue = DataHelper.Coop.GetEtherMaxModifierPercent();
			_resources = Model.GetResources().ToLocationResources();
		}

		public void OpenShop()
		{
			Model.ShowShop();
		}
		
		private void Subscribe()
		{
			// Static event on CoopInvite; this instance is attached to it for as long as that
			// subscription stays in place.
			CoopInvite.OnAcceptResult += OnAcceptResult;
			Model.OnRefresh += SendRefresh;
		}
		
		private void OnAcceptResult(bool result)
		{
			// Only a failed accept triggers a refresh here; a successful one is left to the other
			// refresh paths.
			if (!result)
			{
				SendRefresh();
			}
		}
		
		public CoopDialogPageType PageType => CoopDialogPageType.Start;
		
		public override void BindView(CoopDialogPageView view)
		{
			CoopDialogPageViewStart coopDialogPageViewStart = view as CoopDialogPageViewStart;
			if (coopDialogPageViewStart != null)
			{
				coopDialogPageViewStart.Init(this);
			}
		}

		public bool AcceptanceSent => Model.WaitingForAcceptance;

		public string SuperChestIcon => ChestForTorch.Icon;

		/// <summary>
		/// The label asks the player to agree when they have accepted an invite, and to take part
		/// otherwise.
		/// </summary>
		public string StartCoopButtonLabel => Localization.Get(IsAcceptedInvite ? "LID.CoopDialog.AgreeButton.Label" : "LID.CoopDialog.TakePartButton.Label");
		
		public string MultiplierInfoLabel
		{
			get
			{
				// After a multiplier has been bought, the hint includes the number of battles
				// left; otherwise a buy hint is shown.
				string text = MultiplierHasBought
					? Localization.Get("LID.CoopDialog.MultiplierBought.Hint", MultiplierBattlesLeft)
					: Localization.Get("LID.CoopDialog.BuyMultiplier.Hint");

				return text;
			}
		}
		
		public bool FirstResourceTypeSelected => Model.ParticipationType == CoopParticipationType.PARTICIPATION_TYPE_FOOD;
		
		public IntRange PossibleEther => DataHelper.Coop.GetPossibleEther(Main.Instance.Session.Owner.ThroneRoomGrade);

		public CoopParticipationType GetParticipateType()
		{
			// While no type has been chosen, a default is offered without being stored: torch when
			// the player can pay the torch price, food otherwise. For example, with a torch price
			// of 1 and no torch in stock, the result is food.
			if (Model.ParticipationType == CoopParticipationType.PARTICIPATION_TYPE_UNKNOWN)
			{
				GameResourceValue priceTorch = GetPrice(CoopParticipationType.PARTICIPATION_TYPE_TORCH);
				bool hasEnoughResource = _resources.HasEnoughResource(priceTorch.Type, priceTorch.Value);
				if (hasEnoughResource)
				{
					return CoopParticipationType.PARTICIPATION_TYPE_TORCH;
				}

				return CoopParticipationType.PARTICIPATION_TYPE_FOOD;
			}

			return Model.ParticipationType;
		}

		public void SetParticipateType(CoopParticipationType participateType)
		{
			Model.SetParticipateType(participateType);
		}
		
		public void CreateSquad()
		{
			Model.CreateSquad();
		}
		
		public void CancelAcceptance()
		{
			Model.CancelAcceptance();
			// Refreshes right away, without waiting for a server answer.
			SendRefresh();
		}
		
		public ICoopResourcesViewModel GetResources()
		{
			return Model.GetResources();
		}

		public void HandleChestClicked()
		{
			ChestContentInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<ChestContentInfoDialog>();
			dialog.InitChestInfo(ChestForTorch);
		}
		
		public GameResourceValue GetPrice(CoopParticipationType participateType)
		{
			// The grade comes from the location's rooms, while ChestForTorch and PossibleEther
			// read it from the session owner.
			int throneRoomGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
			ResourceType priceResourceType = DataHelper.Coop.GetParticipateResourceType(participateType);
			int priceResourceValue = DataHelper.Coop.GetParticipateResourceValue(participateType, throneRoomGrade);

			return new GameResourceValue(priceResourceType, priceResourceValue);
		}

		public Chest ChestForTorch
		{
			get
			{
				// Looked up again on each read, so a new throne room grade gives the matching
				// chest.
				int grade = Main.Instance.Session.Owner.ThroneRoomGrade;
				int chestId = DataHelper.Coop.GetTorchChestId(grade);
				Chest chestTorch = DataHelper.Chests.GetChest(chestId);
				return chestTorch;
			}
		}

		/// <summary>
		/// Counts as bought only when a modifier exists and has at least one battle left.
		/// </summary>
		public bool MultiplierHasBought => CoopController.EtherModifier != null && CoopController.EtherModifier.Quantity > 0;

		public int MultiplierPercentValue
		{
			get
			{
				// Without a modifier, this shows the configured maximum percent that can be
				// bought; with one, it shows that modifier's own percent.
				int percent = CoopController.EtherModifier == null ? _maxAvailableToBuyPercentsValue : CoopController.EtherModifier.PercentModifier;
				return percent;
			}
		}

		public string RelicPicture => "relics";

		/// <summary>
		/// Battles left on the bought modifier, or 0 when there is none.
		/// </summary>
		private int MultiplierBattlesLeft => CoopController.EtherModifier == null ? 0 : CoopController.EtherModifier.Quantity;

		private void SendRefresh()
		{
			if (OnRefresh != null)
			{
				OnRefresh();
			}
		}
	}
}
