/*
 * A draggable slot showing one unit or an empty placeholder. Init stores the unit, switches the
 * photo, name and class elements on or off through SetElementsVisibility, and allows dragging only
 * when a unit is present. SetStatValue fills the class icon and value with either the base stat or
 * a production bonus, depending on the flag given to Init. Selection changes the back colour and,
 * for empty slots, swaps the add-worker and question images. Clicks pass the slot id to the click
 * action, and GetDraggedObject sets up the dragged copy.
 */
using System;
using Sh.UI;
using Sh.UnityUI.Dialogs.Components;
using Sh.Utils;
using Sh.Settings;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
	using UnityUI.Dialogs.UnitInfo;

	public class UnitSlot : DragItemBase {
		/// <summary>
		/// Called with _slotId, which stays 0 until SetSlotId is called.
		/// </summary>
		public Action<int> _clickAction;

		[SerializeField]
		private Image imageQuestion;
		[SerializeField]
		private Image imageAddWorker;
		[SerializeField]
		protected Text nameLabel;
		[SerializeField]
		private Image frame;
		[SerializeField]
		private RawImage unitPhoto;
		[SerializeField]
		private Image backLayer;
		[SerializeField]
		protected Image classPanel;
		[SerializeField]
		protected Image classIcon;
		[SerializeField]
		protected Text classValue;

		private Unit _unit;
		private UnitSlotType _type;
		private int _slotId;
		private bool _isSelected;
		private bool _isForProduction;

		protected readonly Color32 selectedBackColor = new Color(251 / 255f, 222 / 255f, 68 / 255f);
		protected readonly Color32 unselectedBackColor = new Color(130 / 255f, 210 / 255f, 151 / 255f);

		public enum UnitSlotType {
			UnitManagemantPanel,
			WorkersContainerView
		}

		/// <summary>
		/// Runs before any Init, while _unit is null, so the slot starts in its empty look;
		/// dragging starts after a 0.05 threshold.
		/// </summary>
		protected override void Awake() {
			base.Awake();
			this.SetElementsVisibility();
			this.SetDragThrashold(0.05f);
		}

		public void SetClickAction(Action<int> clickAction) {
			this._clickAction = clickAction;
		}

		public virtual void SlotClicked() {
			this._clickAction?.Invoke(this._slotId);
		}

		public void OnButtonSlotClicked() {
			this.SlotClicked();
		}

		/// <summary>
		/// With a null unit the slot shows as empty and is not draggable; the photo and name keep
		/// whatever they showed before.
		/// </summary>
		public virtual void Init(Unit unit, UnitSlotType unitSlotType, bool forProduction = false) {
			this._unit = unit;
			this._isForProduction = forProduction;
			this._type = unitSlotType;
			this.SetElementsVisibility();
			this.SetDraggable(this._unit != null);
			if (this._unit == null) {
				return;
			}
			UnitPhotoComponent.Apply(this.unitPhoto, this._unit);
			if (this.nameLabel != null) {
				this.nameLabel.text = this._unit.UnitName;
			}
		}

		protected void SetProductionValue(UnitStat stat) {
			if (this.classIcon != null && this.classValue != null) {
				var layoutElement = this.classIcon.GetComponent<LayoutElement>();
				// не производство:
				if (!UnitStatToProductionCoefficientMap.IsProduction(stat)) {
					this.SetBaseUnitStat(stat);
					layoutElement.preferredHeight = 50;
					return;
				}
				// производство:
				layoutElement.preferredHeight = 60;
				var bonusData = UnitStatToProductionCoefficientMap.GetProductionCoefficient(stat);
				var iconType = bonusData.Key.Type;
				// Uses _unit, so Init must have set a unit. Example: a coefficient of 0.5 on a
				// stat of 25 gives 12.5; Mathf.Round rounds halves to even, giving 12 and the text
				// "+12".
				var exactValue = (int) Mathf.Round(bonusData.Value * this._unit.GetStats().GetBaseWithModifiers(stat).AsFloat());
				var classValueStr = "+" + StringUtils.FormatInt(exactValue);
				this.classIcon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(iconType);
				this.classIcon.rectTransform.sizeDelta = new Vector2(60.0f, 60.0f);
				this.classValue.text = classValueStr;
			}
		}

		protected virtual void SetBaseUnitStat(UnitStat stat) {
			if (this.classIcon == null || this.classValue == null) {
				return;
			}

			this.classIcon.sprite = Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(stat);
			// Shows the plain base value, without modifiers.
			this.classValue.text = StringUtils.FormatInt(this._unit.GetStats().GetBase(stat).ExactInt());
		}

		public void SetStatValue(UnitStat stat) {
			if (this._isForProduction) {
				this.SetProductionValue(stat);
			} else {
				this.SetBaseUnitStat(stat);
			}
		}

		/// <summary>
		/// The question image is always hidden here and shown only through ShowQuestion. The
		/// add-worker image is shown only for an empty slot, and the other elements only for a
		/// filled one.
		/// </summary>
		public virtual void SetElementsVisibility() {
			var unitExists = this._unit != null;
			if (this.imageQuestion != null) {
				this.imageQuestion.enabled = false;
			}
			if (this.imageAddWorker != null) {
				this.imageAddWorker.enabled = !unitExists;
			}
			if (this.unitPhoto != null) {
				this.unitPhoto.enabled = unitExists;
			}
			if (this.nameLabel != null) {
				this.nameLabel.enabled = unitExists;
			}
			if (this.classIcon != null) {
				this.classIcon.enabled = unitExists;
			}
			if (this.classPanel != null) {
				this.classPanel.enabled = unitExists;
			}
			if (this.classValue != null) {
				this.classValue.enabled = unitExists;
			}
		}

		public void ShowQuestion(bool value) {
			this.imageQuestion.enabled = value;
		}

		public void ShowAddWorker(bool value) {
			this.imageAddWorker.enabled = value;
		}

		public void SetSlotId(int id) {
			this._slotId = id;
		}

		public Unit GetUnit() {
			return this._unit;
		}

		public int GetId() {
			return this._slotId;
		}

		public int GetUnitId() {
			// Returns 0 for an empty slot.
			return this._unit == null ? 0 : this._unit.Id;
		}

		public void SelectSlot() {
			this.SetSelected(true);
		}

		public void UnSelectSlot() {
			this.SetSelected(false);
		}

		/// <summary>
		/// Does nothing when the state is unchanged, so SetSelected(false) on a new slot leaves the
		/// back colour as it is.
		/// </summary>
		public virtual void SetSelected(bool value) {
			if (this._isSelected == value) {
				return;
			}
			this._isSelected = value;
			this.RefreshSelectedColor();
		}

		/// <summary>
		/// For a filled slot only the back colour changes. For an empty slot, selection shows the
		/// question image and hides the add-worker image, and deselection does the reverse.
		/// </summary>
		protected void RefreshSelectedColor() {
			this.SetBackColor(this._isSelected ? this.selectedBackColor : this.unselectedBackColor);
			if (this._unit != null) {
				return;
			}
			this.ShowAddWorker(!this._isSelected);
			this.ShowQuestion(this._isSelected);
		}

		public bool IsSelected() {
			return this._isSelected;
		}

		protected void SetBackColor(Color color) {
			if (this.backLayer != null) {
				this.backLayer.color = color;
			}
		}

		/// <summary>
		/// A disabled label, as on an empty slot, keeps its colour.
		/// </summary>
		public void SetNameColor(Color color) {
			if (this.nameLabel.enabled) {
				this.nameLabel.color = color;
			}
		}

		public bool IsEmpty() {
			return this._unit == null;
		}

		/// <summary>
		/// Assumes the base copy is a UnitSlot. The photo texture is cleared before Init applies
		/// the unit's photo again. Frame, name and class elements are then hidden, so only the
		/// photo and back are dragged.
		/// </summary>
		protected override DragItemBase GetDraggedObject() {
			var drag = base.GetDraggedObject() as UnitSlot;
			drag.unitPhoto.texture = null;
			drag.Init(this.GetUnit(), this._type, this._isForProduction);
			drag.frame.enabled = false;
			drag.nameLabel.enabled = false;
			if (drag.classIcon != null) {
				drag.classIcon.enabled = false;
			}
			if (drag.classPanel != null) {
				drag.classPanel.enabled = false;
			}
			if (drag.classValue != null) {
				drag.classValue.enabled = false;
			}
			return drag;
		}

		public UnitSlotType GetSlotType() {
			return this._type;
		}
	}
}
