/*
 * Shows a unit slot with a health bar. The bar is visible only while a unit is set, and Update
 * redraws it from the current health and the modified base health only when the current health
 * changes.
 */
using Sh.UnityUI;
using Sh.UnityUI.ProgressBars;
using Sh.Settings;
using UnityEngine;

namespace Scripts.UnityUI.Dialogs.Components {

	public class UnitHospitalSlot : UnitSlot {
		[SerializeField]
		private ValueProgressBar _healthBar;
	    /// <summary>
	    /// Cached last drawn health; -1 makes the first reading differ so the bar gets drawn,
	    /// unless the health itself is -1.
	    /// </summary>
	    private int _currentHealth = -1;

		public override void SetElementsVisibility() {
			base.SetElementsVisibility();
			var unitExists = this.GetUnit() != null;
			this._healthBar.gameObject.SetActive(unitExists);
		}

		protected override void Update() {
		    var unit = this.GetUnit();
			if (unit == null) {
				return;
			}
			var health = unit.GetStats().GetCurrent(UnitStat.HEALTH).ExactInt();
		    if (health == this._currentHealth) {
		        return;
		    }
		    this._currentHealth = health;
			var maxHealth = unit.GetStats().GetBaseWithModifiers(UnitStat.HEALTH).ExactInt();
			this._healthBar.SetProgress(maxHealth, this._currentHealth);
		}
	}
}
