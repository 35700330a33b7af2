/*
 * When a slot holding a unit is clicked, opens UnitInfoDialog with that unit and the stored squad
 * list. If a refresh action was set, it runs when that dialog closes.
 */
using System;
using System.Collections.Generic;
using Sh.Units;

namespace Sh.UnityUI.Dialogs.Components {

	public class TourneySquadWarriorSlot : UnitWarriorSlot {
		private Action _refreshAction;
		private IList<Unit> _squadUnits;

		public override void OnUnitClick() {
			// Empty slots ignore clicks, so no dialog opens for them.
			if (this.IsEmpty()) {
				return;
			}
			var dlg = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
			dlg.Init(this.GetUnit(), this._squadUnits);
			if (this._refreshAction != null) {
				dlg.AddCloseCallback(this._refreshAction);
			}
		}

		public void SetRefreshAction(System.Action refreshAction) {
			this._refreshAction = refreshAction;
		}

		public void SetSquadUnits(IList<Unit> units) {
			this._squadUnits = units;
		}
	}
}
