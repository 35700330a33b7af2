/*
 * Drop area that reports unit drops to a non-null handler taking two units.
 */
using System;
using JetBrains.Annotations;
using Sh.Coop.BattleMap;

namespace Sh.UnityUI.Dialogs.Coop
{
	public interface ICoopBattlePointUnitViewDropArea
	{
		void SetDropHandler([NotNull] Action<ICoopUnit /*Dragged*/, ICoopUnit /*Target*/> dropHandler);
	}
}
