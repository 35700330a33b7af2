/*
 * Selected-point participant panel for choosing a modifier: it adds a title and a modifier list
 * with the current choice and a selection callback.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Coop.BattleMap.Points;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public interface ICoopChooseModifierPointSelectedPointParticipant : ICoopPointSelectedPointParticipantView
	{

		void SetTitle(string title);

		void SetModifiers(
			[NotNull] IList<ICoopBattleModifier> modifiers,
			ICoopBattleModifier selectedModifier,
			[NotNull] Action<ICoopBattleModifier> handleSelectModifier
		);
	}
}
