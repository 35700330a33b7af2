/*
 * Co-op squad building view: title, power, capacity, fill-best, fill-previous and submit buttons,
 * top carousel and bottom unit lists, a refresh callback, a drop callback over two drag items that
 * returns a bool, closing and a destroy callback.
 */
using System;
using System.Collections.Generic;
using Sh.Dialogs.Coop;
using Sh.UnityUI.Dialogs.Crusade.CreateSquad;

namespace Sh.UnityUI.Dialogs.Coop
{
	public interface ICoopCreateSquadView
	{
		void SetTitle(String title);
		void SetPower(int value);
		void SetCapacityDescription(String description);
		void SetCapacity(int current, int max);
		void SetFillBestUnitsButton(String text, Action clickHandler);
		void SetFillPreviousUnitsButton(String text, Action clickHandler);
		void SetSubmitButton(String text, Action clickHandler);
		void SetTopUnits(IList<CoopCreateSquadUnitCarouselItemData> units);
		void SetBottomsUnits(IList<CrusadeUnitManagementItemData> units);
		void SetUnitsRefreshAction(Action onRefresh);
		void SetFailDropAction(Func<DragItemBase, DragItemBase, bool> dropAction);
		void Close();
		void SetDestroyCallback(Action callback);
	}
}
