/*
 * A draggable unit view: its non-null unit, the dragged item's center and a drag toggle.
 */
using JetBrains.Annotations;
using Sh.Coop.BattleMap;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Coop
{
	public interface ICoopBattlePointUnitView
	{
		[NotNull]
		ICoopUnit GetUnit();

		Vector3 GetDraggedItemCenter();

		void SetDraggable(bool isDraggable);
	}
}
