/*
 * Switches a participant panel between selected and not-selected point states; each state takes a
 * callback that receives the matching sub-view to fill.
 */
using System;
using JetBrains.Annotations;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public interface ICoopChooseModifierPointParticipantView
	{
		void SetSelectedPointState([NotNull] Action<ICoopChooseModifierPointSelectedPointParticipant> prepare);

		void SetNotSelectedPointState([NotNull] Action<ICoopChooseModifierPointNotSelectedParticipant> prepare);
	}
}
