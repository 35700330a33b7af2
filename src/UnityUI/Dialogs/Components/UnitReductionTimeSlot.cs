/*
 * A unit slot that also shows the unit's craft time reduction as a percentage. Its layout is
 * visible only while a unit is set. A parameters click opens TimeReductionUnitTooltip for the unit
 * at the class panel's position.
 */
using System;
using Sh;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.UnitInfo;
using Sh.Settings;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;

namespace UnityUI.Dialogs.Components {

	public class UnitReductionTimeSlot : UnitSlot {
		[SerializeField]
		private RectTransform _reductionTimeLayout;
		[SerializeField]
		private Text _reductionTimeText;

		public override void Init(Unit unit, UnitSlotType unitSlotType, bool forProduction = false) {
			base.Init(unit, unitSlotType, forProduction);
			if (unit == null) {
				return;
			}
			var reduction = unit.GetCraftTimeReduction();
			// Example: 0.12345 rounds to 0.1235, prints as "12.35%". With "####.##" a zero
			// reduction prints an empty number, so the text is just "%".
			reduction = (float) Math.Round(reduction, 4);
			this._reductionTimeText.text = string.Format("{0:####.##}%", (reduction) * 100.0f);
		}

		public override void SetElementsVisibility() {
			base.SetElementsVisibility();
			var unitExists = this.GetUnit() != null;
			this._reductionTimeLayout.gameObject.SetActive(unitExists);
		}

		public void OnParametersClick() {
			// Uses classPanel, so that panel must be assigned and have a GuiBase parent.
			Main.Instance.GuiManager.ShowTooltip<TimeReductionUnitTooltip>(this.classPanel.GetComponentInParent<GuiBase>(),
					this.classPanel.transform.position).Init(this.GetUnit());
		}
	}
}
