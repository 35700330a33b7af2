/*
 * Participant panel at a choose-modifier point that is not selected: a title and modifiers with a
 * selection callback.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Coop.BattleMap.Points;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public interface ICoopChooseModifierPointNotSelectedParticipant
	{
		void SetTitle(string title);

		void SetModifiers(
			[NotNull] IList<ICoopBattleModifier> modifiers,
			[NotNull] Action<ICoopBattleModifier> handleSelectModifier
		);
	}
}
