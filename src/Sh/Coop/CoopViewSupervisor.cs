/*
 * Decides which coop screen to open and owns what those screens share: one battle-map presenter
 * over the given map and one unit-view pool. ShowCurrentView checks, in order, that we are in our
 * normal location, that coop is not disabled and that the throne-room grade is high enough. It
 * then either switches to the battle-map state, when the map is active, or opens the coop dialog.
 * Dispose releases only the presenter.
 */
using Sh.Chat;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog;
using Sh.Coop.BattleMap;
using Sh.Coop.BattleMap.Presenters;
using Sh.Coop.Invites;
using Sh.LocationState;
using Sh.ServerInteraction;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Coop;
using Sh.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;

namespace Sh.Coop
{
	public class CoopViewSupervisor : ICoopViewHolder
	{
		public event System.Action OnCloseShop;

		private readonly CoopBattleMap _battleMap;
		private readonly CoopBattleMapPresenter _battleMapPresenter;
		private readonly ICoopInvite _invite;
		private readonly ICoopController _controller;
		private readonly BattleUnitsPool _unitViewsPool;

		public CoopViewSupervisor(CoopBattleMap battleMap, ICoopInvite invite, ICoopController coopController)
		{
			_battleMap = battleMap;
			_unitViewsPool = new BattleUnitsPool();
			// The presenter receives this supervisor as its view holder, so it reaches the shared
			// pool and the shop-close event through it.
			_battleMapPresenter = new CoopBattleMapPresenter(this, battleMap);
			_invite = invite;
			_controller = coopController;
		}

		public void Dispose()
		{
			_battleMapPresenter.Dispose();
		}

		public void ShowCurrentView()
		{
			if (Game.IsNotOurNormalLocation())
			{
				Logger.Error("CoopViewSupervisor.ShowCurrentView: Game.IsNotOurNormalLocation()");
				return;
			}

			if (_controller.IsDisabled())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.Disable.AttentionDescr"));
				return;
			}

			int throneRoomGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
			bool isAvailable = DataHelper.Coop.IsAvailableForThroneRoomGrade(throneRoomGrade);
			if (!isAvailable)
			{
				string text = Localization.Get("LID.Coop.DungeonNotAvailable.MinLevelMessage", DataHelper.Coop.MinThroneGrade);
				string iconId = DataHelper.Coop.GetCoopNotAvailableByThroneGradIconId();
				DungeonNotAvailableYetDialog notAvailableDialog = Main.Instance.GuiManager.ShowDialog<DungeonNotAvailableYetDialog>();
				notAvailableDialog.Init(iconId, text);
				return;
			}

			// An active battle map wins over the invite dialog; open dialogs are closed before the
			// state switch.
			if (_battleMap.IsActive())
			{
				Main.Instance.GuiManager.CloseActiveDialogs();
				MainStateCoopBattleMap.SwitchToBattleMapState(_battleMapPresenter, _battleMap.GetTravelZone());
				return;
			}

			ShowCoopInitiateDialog();
		}

		/// <summary>
		/// Raises OnCloseShop only when someone has subscribed; otherwise it does nothing.
		/// </summary>
		public void TryCloseShop()
		{
			if (OnCloseShop != null)
			{
				OnCloseShop();
			}
		}

		public BattleUnitsPool GetUnitsPool()
		{
			return _unitViewsPool;
		}

		/// <summary>
		/// The acceptor path skips the location, disabled and grade checks of ShowCurrentView and
		/// hides the chat before opening the dialog.
		/// </summary>
		public void ShowInviteViewForAcceptor(CoopInviteType inviteType, int initiatorId, int startTime)
		{
			InviteToAccept acceptance = new InviteToAccept(inviteType, initiatorId, startTime);
			Main.Instance.GuiManager.Chat.HideChat();
			ShowCoopInitiateDialog(acceptance);
		}

		/// <summary>
		/// A null acceptance is what ShowCurrentView passes; the acceptor path passes the received
		/// invite to the view model.
		/// </summary>
		private void ShowCoopInitiateDialog(InviteToAccept acceptance = null)
		{
			Main.Instance.GuiManager.CloseActiveDialogs();
			CoopDialogViewModel viewModel = new CoopDialogViewModel(
				this, _invite, _controller, acceptance, Game.Instance.Location.OurResources, Main.Instance.Session.ClanManager);
			CoopDialog dialog = Main.Instance.GuiManager.ShowDialog<CoopDialog>();
			dialog.Init(viewModel);
		}
	}
}
