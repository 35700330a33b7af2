/*
 * Accepts a clan duel bid on the server and, on success, opens the returned battle with no travel
 * price. The clan manager is locked while the request is outstanding and unlocked in both
 * callbacks. On failure the result code picks a localized message that is shown in a fail dialog.
 */
using Sh.Clans;
using Sh.Loading.Tasks;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;

namespace Sh.Battle.LoadingTasks
{
	public class GoToDuelBattleTask : GoToBattleTask
	{
		private readonly ClanManager _clanManager;
		private readonly long _eventId;
		private readonly int _initiatorId;

		public GoToDuelBattleTask(ClanManager clanManager, long eventId, int initiatorId)
		{
			_clanManager = clanManager;
			_eventId = eventId;
			_initiatorId = initiatorId;
		}

		public override bool IsTimeCrucial()
		{
			return false;
		}

		protected override void Perform()
		{
			StartDuel(_eventId, _initiatorId);
		}

		private void StartDuel(long eventId, int initiatorId)
		{
			// Locking before sending covers the whole request; each callback releases the lock
			// first.
			_clanManager.Lock();
			ClanCommands.SendAcceptDuel(eventId, initiatorId, OnStartDuel, OnDuelFail);
		}

		private void OnStartDuel(AttackResultResponse attackResult)
		{
			_clanManager.Unlock();
			// An empty resources collection stands for a duel having no travel price.
			Main.Instance.SceneController.GoToBattle(BattleData.CreateWithInitialState(attackResult.Battle), ResourcesCollection.CreateEmpty());

			SetProgress(1);
			
			Finished();
		}

		private void OnDuelFail(ClanOperationResult result)
		{
			_clanManager.Unlock();
			// Used for any result other than the two duel-specific codes handled below.
			string message = "LID.Attack.Fail.Reason.Player.Unknown.Error";
			switch (result.Result)
			{
				case ClanOperationResult.Types.Type.DUEL_BID_ALREADY_ACCEPTED:
					message = "LID.Duel.Error.Already.Accepted";
					break;
				case ClanOperationResult.Types.Type.DUEL_BID_NOT_FOUND:
					message = "LID.Duel.Error.Not.Found";
					break;
			}

			PvpFailDialog dialog = Main.Instance.GuiManager.ShowDialog<PvpFailDialog>();
			dialog.Init(Localization.Get("LID.Duel.Error.Dialog.Title"), Localization.Get(message), Localization.Get("LID.Duel.Error.Dialog.Button"));
		}
	}
}
