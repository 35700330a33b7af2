/*
 * Contracts for a participant panel on a selected co-op point: the base offers a null check, a
 * ready button, a ready-state view and the participant, and the battle point variant adds units
 * with a maximum count, the map, an optional handler taking two units, an optional hero slot
 * model, the squad hero and a width.
 */
using System;
using JetBrains.Annotations;
using Sh.Coop.BattleMap;

namespace Sh.UnityUI.Dialogs.Coop
{
	public interface ICoopBattlePointSelectedPointParticipantView : ICoopPointSelectedPointParticipantView
	{
		void SetUnits([NotNull] ICoopParticipant participant,
					  [NotNull] System.Collections.Generic.IList<ICoopUnit> units,
					  int maxUnitsCount,
					  [NotNull] ICoopBattleMap coopMap,
					  [CanBeNull] Action<ICoopUnit, ICoopUnit> handleSelectUnit,
					  [CanBeNull] Components.Slots.Hero.IHeroSlotViewModel heroViewModel,
					  [NotNull] Sh.Heroes.IHeroData squadHero);

		void SetWidth(BattleMap.BattlePoint.CoopBattlePointParticipantWidth value);
	}

	public interface ICoopPointSelectedPointParticipantView
	{
		bool IsNull();
		ICoopChangeReadyStateButton ReadyButton { get; }
		ICoopReadyStateView ReadyStateView { get; }

		void SetParticipant([NotNull] ICoopParticipant participant);
	}
}
