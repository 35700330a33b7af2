/*
 * Co-op dialog page model before the battle map: the remote partner, invite type and partner
 * power, and opening the map.
 */
using Sh.Coop.BattleMap;
using Sh.ServerInteraction;

namespace Sh.UnityUI.Dialogs.Coop.CoopDialog.ModelViews
{
	public interface ICoopDialogPageViewModelPrepareBattleMap
	{
		ICoopParticipant RemotePartner { get; }

		CoopInviteType InviteType { get; }

		int RemotePartnerPower { get; }

		void ShowBattleMap();
	}
}
