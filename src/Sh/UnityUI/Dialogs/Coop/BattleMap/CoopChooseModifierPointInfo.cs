/*
 * Contracts for the modifier info panel at a co-op choose-modifier point: a view filled with name,
 * icon, short and long descriptions, extra info and a select button, and a holder that takes the
 * current modifier with the full list, previous and next handlers, and closing. The holder's
 * CurrentView may be null.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Coop.BattleMap.Points;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public interface ICoopChooseModifierInfoView
	{
		void SetName(string text);
		void SetIcon(string iconName);
		void SetShortDescription(string text);
		/// <summary>
		/// длинное описание для режима результата
		/// </summary>
		void SetDescription(string text);
		void SetSelectModifierHandler(string text, Action clickHandler);
		void SetAdditionalInfo(string text);
	}

	public interface ICoopChooseModifierInfoViewHolder
	{
		[CanBeNull]
		ICoopChooseModifierInfoView CurrentView { get; }
		void SetNavigation(Action selectPreviousHandler, Action selectNextHandler);
		void SetModifiers(
			[NotNull] ICoopBattleModifier modifier,
			[NotNull] IList<ICoopBattleModifier> allModifiers
		);
		void Close();
	}
}
