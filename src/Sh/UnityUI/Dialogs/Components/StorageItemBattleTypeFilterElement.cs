/*
 * A battle-class filter button with a pop-up panel of mage, ranged and tank buttons. TogglePanel
 * opens or closes the panel. A class click selects that class, or clears the selection if it was
 * already selected. It then refreshes the cross markers and the main button images, closes the
 * panel and raises OnFilterChanged, where null means no filter. Reset clears the selection and the
 * visuals in the same way but raises no event.
 */
using System;
using Sh.UI;
using Sh.UnityUI;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Components {

	public class StorageItemBattleTypeFilterElement : MonoBehaviour {
		[SerializeField]
		private Image _buttonImage;
		[SerializeField]
		private Image _buttonBack;
		[SerializeField]
		private GameObject _buttonsContainer;

		[SerializeField]
		private GameObject _mageBtnCross;
		[SerializeField]
		private GameObject _rangedBtnCross;
		[SerializeField]
		private GameObject _tankBtnCross;

		[SerializeField]
		private SpriteStorage _sprites;

		/// <summary>
		/// Setting this directly changes neither the crosses nor the button images; only
		/// ChangeFilter and Reset refresh them.
		/// </summary>
		public BattleClassType? SelectedFilter { get; set; }

		public event Action<BattleClassType?> OnFilterChanged;

		public void TogglePanel() {
			this.ToggleButtonsVisibility(!this._buttonsContainer.activeSelf);
		}

		public void MageClicked() {
			this.ChangeFilter(BattleClassType.MAGE);
		}

		public void RangedClicked() {
			this.ChangeFilter(BattleClassType.RANGER);
		}

		public void TankClicked() {
			this.ChangeFilter(BattleClassType.TANK);
		}

		public void Reset() {
			this.SelectedFilter = null;
			this.UpdateCrossImage();
			this.UpdateButtonImage();
			this.ToggleButtonsVisibility(false);
		}

		public void ToggleButtonsVisibility(bool visible) {
			this._buttonsContainer.SetActive(visible);
		}

		private void ChangeFilter(BattleClassType filter) {
			// Example: with MAGE selected, a mage click gives null and a tank click gives TANK.
			this.SelectedFilter = this.SelectedFilter == filter ? null : (BattleClassType?)filter;
			this.UpdateCrossImage();
			this.UpdateButtonImage();
			this.ToggleButtonsVisibility(false);
			this.OnFilterChanged?.Invoke(this.SelectedFilter);
		}

		private void UpdateButtonImage() {
			// Sprite keys are "none" or the enum member's name from ToString on the nullable
			// value, so the storage needs a sprite per class name.
			this._buttonImage.sprite = this._sprites.GetSprite(!this.SelectedFilter.HasValue
					? "none"
					: this.SelectedFilter.ToString());
			var neededColor = this.SelectedFilter.HasValue;
			this._buttonBack.sprite = this._sprites.GetSprite(neededColor
					? "selectedBack"
					: "defaultBack");
			this._buttonBack.color = neededColor ? UIUtils.HexToColor("ffcc00") : Color.white;
		}

		private void UpdateCrossImage() {
			switch (this.SelectedFilter) {
				case BattleClassType.MAGE:
					this.ShowCross(this._mageBtnCross);
					break;
				case BattleClassType.RANGER:
					this.ShowCross(this._rangedBtnCross);
					break;
				case BattleClassType.TANK:
					this.ShowCross(this._tankBtnCross);
					break;
				case null:
					this.ShowCross(null);
					break;
				default:
					// Any other class value throws, so a new class needs its own case and cross
					// object here.
					throw new Exception("Not implemented for " + this.SelectedFilter);
			}
		}

		/// <summary>
		/// Passing null hides all three crosses, because none of them equals it.
		/// </summary>
		private void ShowCross(GameObject cross) {
			this._mageBtnCross.SetActive(cross == this._mageBtnCross);
			this._rangedBtnCross.SetActive(cross == this._rangedBtnCross);
			this._tankBtnCross.SetActive(cross == this._tankBtnCross);
		}
	}
}
