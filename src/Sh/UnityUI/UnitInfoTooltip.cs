/*
 * Tooltip with two optional buttons for a unit. Rename shows when the unit is not in the queue.
 * Depart shows when the location holds more than one unit of the same Sex. Init stores the
 * callbacks and sets button visibility, and HasAnyElements lets callers skip a tooltip that would
 * have no buttons. Button clicks confirm or check state, call the stored callback and hide the
 * tooltip.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units;

namespace Sh.UnityUI {

	public class UnitInfoTooltip : BaseTooltip {
		[SerializeField]
		private Button _changeNameButton;
		[SerializeField]
		private Button _departUnitButton;

		private Action _onDeportation;
		private Action _onChangeName;
		private Unit _unit;

		public static bool HasAnyElements(Unit unit) => HasChangeNameButton(unit) || HasDepartUnitButton(unit);

		private static bool HasChangeNameButton(Unit unit) => unit != null && !unit.InQueue;

		/// <summary>
		/// Counts location units whose Sex matches this unit's. Example: two such units give a
		/// count of 2 and the button shows; a single one hides it.
		/// </summary>
		private static bool HasDepartUnitButton(Unit unit) =>
				unit != null && Game.Instance.Location.Units.Count(element => element.Sex == unit.Sex) > 1;

		public void Init(Unit unit, Action onDeportation, Action onChangeName) {
			this._unit = unit;
			this._onDeportation = onDeportation;
			this._onChangeName = onChangeName;

			this._changeNameButton.gameObject.SetActive(HasChangeNameButton(this._unit));
			this._departUnitButton.gameObject.SetActive(HasDepartUnitButton(this._unit));
		}

		public void OnClickDeportation() {
			var dlg = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
			dlg.InitYesNoDialog(
					Localization.Get("LID.Attention"),
					Localization.Get("LID.Departed.Equipped"),
					Localization.Get("LID.Departed.Equipped.Ok"),
					Localization.Get("LID.Departed.Equipped.No"));
			// The tooltip hides on either answer; the callback runs only for yes when
			// TryDepartUnit returns true.
			dlg.OnYesNo = yes => {
				if (yes && DeportationUnitCommand.TryDepartUnit(this._unit) && this._onDeportation != null) {
					this._onDeportation();
				}
				this.Hide();
			};
		}

		public void OnClickChangeName() {
			if (this._unit.InQueue) {
				// Юнит не может менять имя, пока присоединяется.
				return;
			}
			this._onChangeName?.Invoke();
			this.Hide();
		}
	}
}
