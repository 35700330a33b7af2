/*
 * Two view contracts for active co-op battle modifiers: a single modifier view that takes an icon,
 * a tooltip preparer, a tooltip side and an optional click handler, and a list view that receives
 * the modifiers with a callback preparing a view for a given modifier, plus an optional "more
 * modifiers" entry and a vertical layout toggle.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Coop.BattleMap.Points;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public interface ICoopActiveModifierView
	{
		void SetIcon([NotNull] string icon);
		void ShowTooltipBottom();
		void ShowTooltipRight();
		void SetTooltip([NotNull] Action<SimpleTooltip.ISimpleTooltipContent> prepareTooltip);
		void SetCustomClickHandler([CanBeNull] Action clickHandler);
	}

	public interface ICoopAllActiveModifiersView
	{
		void HideMoreModifiers();
		void ShowMoreModifiers(
			[CanBeNull] Action<ICoopActiveModifierView> prepare,
			[CanBeNull] Action clickHandler
		);
		void SetModifiers(
			[NotNull] IList<ICoopBattleModifier> modifiers,
			[NotNull] Action<ICoopBattleModifier, ICoopActiveModifierView> prepareView
		);
		void ToggleVerticalModifiers();
	}
}
