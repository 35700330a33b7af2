/*
 * Living-room unit slot that shows at most one status widget: breeding cooldown, pregnancy
 * progress, pregnancy complete, or waiting for a pair. Refresh picks the widget from this slot's
 * unit and the partner slot, and returns whether any widget is shown. SetActiveWidget switches the
 * four widgets and hides the last tooltip opened by a click handler. The same hiding runs on
 * destroy and on the object handed over for dragging.
 */
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;
using Sh.Units;
using UnityEngine;

namespace Sh.UnityUI
{
	public class UnitSlotLivingRoom : UnitSlot
	{
		[SerializeField]
		private GameObject _waitPairPanel;

		[SerializeField]
		private GameObject _pregnancyCompletePanel;

		[SerializeField]
		private ValueProgressBar _pregnancyProgress;

		[SerializeField]
		private ValueProgressBar _pregnancyCooldownProgress;

		/// <summary>
		/// Only stored and returned here.
		/// </summary>
		private int _pairId;

		/// <summary>
		/// Last tooltip opened by a click handler; it is hidden whenever the active widget changes
		/// or the slot is destroyed.
		/// </summary>
		private BaseTooltip _activeTooltip;

		private GameObject _lastActiveWidget;

		protected override void OnDestroy()
		{
			OnActiveWidgetChanged();
			base.OnDestroy();
		}

		/// <summary>
		/// Устанавливает id пары юнита в комнате. Нужно для анимации при спаривании.
		/// </summary>
		public void SetPairId(int value)
		{
			_pairId = value;
		}

		/// <summary>
		/// Возвращает id пары юнита в комнате. Нужно для анимации при спаривании.
		/// </summary>
		public int GetPairId()
		{
			return _pairId;
		}

		private void SetActiveWidget(GameObject widget)
		{
			// Each widget is active only when it is the object passed in, so passing null hides
			// all four.
			this._waitPairPanel.SetActive(ReferenceEquals(this._waitPairPanel, widget));
			this._pregnancyProgress.gameObject.SetActive(ReferenceEquals(this._pregnancyProgress.gameObject, widget));
			this._pregnancyCompletePanel.SetActive(ReferenceEquals(this._pregnancyCompletePanel, widget));
			this._pregnancyCooldownProgress.gameObject.SetActive(ReferenceEquals(this._pregnancyCooldownProgress.gameObject, widget));

			// The tooltip is hidden on any change of widget and on every call where the new or
			// previous widget is null, so clearing always hides it; passing the same non-null
			// widget again leaves it open.
			if (!ReferenceEquals(widget, this._lastActiveWidget) || widget == null || this._lastActiveWidget == null)
			{
				this._lastActiveWidget = widget;
				this.OnActiveWidgetChanged();
			}
		}

		private void OnActiveWidgetChanged()
		{
			if (_activeTooltip != null)
			{
				_activeTooltip.Hide();
			}
		}

		public bool Refresh(UnitSlotLivingRoom another)
		{
			if (this.GetUnit() == null)
			{
				this.ClearActiveWidget();
				return false;
			}

			Unit unit = this.GetUnit();
			// Cooldown is checked first and returns early, so it takes priority over pregnancy and
			// waiting for a pair.
			if (!unit.IsBreedingAvailable())
			{
				this.SetActiveWidget(this._pregnancyCooldownProgress.gameObject);
				ServerInteraction.UnitEntry.Types.PregnancyCooldown cooldown = unit.PregnancyCooldown;
				int max = cooldown.Duration;
				// Seconds since the cooldown started. For example, a duration of 3600 that started
				// 600 seconds ago passes (3600, 600) to SetProgress, and the label formats the
				// remaining 3000 seconds.
				int left = GameTime.ServerTime - cooldown.StartTime;

				this._pregnancyCooldownProgress.SetProgress(max, left);
				this._pregnancyCooldownProgress.SetText(DateUtils.FormatSeconds(cooldown.Duration - left, 2));
				return true;
			}

			if (unit.IsPregnant())
			{
				PregnancyComponent pregnancy = unit.GetPregnancy();
				int max = pregnancy.GetTotalDuration();
				// Elapsed pregnancy time; for example, a total of 100 with 30 left gives (100,
				// 70). Once the time left is 0 or less, the complete panel replaces the progress
				// bar.
				int left = pregnancy.GetTotalDuration() - pregnancy.GetLeftTime();
				this._pregnancyProgress.SetProgress(max, left);

				var time = pregnancy.GetLeftTime();
				this.SetActiveWidget(time <= 0 ? this._pregnancyCompletePanel : this._pregnancyProgress.gameObject);

				this._pregnancyProgress.SetText(DateUtils.FormatSeconds(time, 2));
				return true;
			}

			if (another != null)
			{
				// The wait-pair panel appears when the partner slot is empty, on cooldown, or
				// pregnant. With no partner slot, or with a partner ready to breed, no widget
				// shows and false is returned.
				if (another.IsEmpty() || !another.GetUnit().IsBreedingAvailable() || another.GetUnit().IsPregnant())
				{
					this.SetActiveWidget(this._waitPairPanel);
					return true;
				}
			}

			this.ClearActiveWidget();
			return false;
		}

		/// <summary>
		/// Скрывает все виджеты зеленых панелей в слоте.
		/// </summary>
		public void ClearActiveWidget()
		{
			SetActiveWidget(null);
		}

		public void OnWaitPairClicked()
		{
			var tooltip = Main.Instance.GuiManager.ShowTooltip<LivingRoomSlotTooltip>(GetComponentInParent<GuiBase>(), 
																						_waitPairPanel.transform.position);
			tooltip.Init(Localization.Get("LID.LivingRoom.Tooltip.WaitPair.Descr"));
			// Each click handler stores its tooltip here, so only the most recent one is hidden on
			// the next widget change or on destroy.
			_activeTooltip = tooltip;
		}

		public void OnBreedingCooldownProgressClicked()
		{
			var tooltip = Main.Instance.GuiManager.ShowTooltip<LivingRoomSlotTooltip>
				(GetComponentInParent<GuiBase>(), GetTooltipPosition(_pregnancyCooldownProgress.transform as RectTransform));
			tooltip.Init(Localization.Get("LID.LivingRoom.Tooltip.BreedingCooldown.Descr"));
			_activeTooltip = tooltip;
		}

		public void OnPregnancyProgressClicked()
		{
			var tooltip = Main.Instance.GuiManager.ShowTooltip<LivingRoomSlotTooltip>
				(GetComponentInParent<GuiBase>(), GetTooltipPosition(_pregnancyProgress.transform as RectTransform));
			tooltip.Init(Localization.Get("LID.LivingRoom.Tooltip.PregnancyProgress.Descr"));
			_activeTooltip = tooltip;
		}

		public void OnPregnancyCompleteClicked()
		{
			var tooltip = Main.Instance.GuiManager.ShowTooltip<LivingRoomSlotTooltip>(GetComponentInParent<GuiBase>(), 
																						_pregnancyCompletePanel.transform.position);
			tooltip.Init(Localization.Get("LID.LivingRoom.Tooltip.PregnancyComplete.Descr"));
			_activeTooltip = tooltip;
		}

		private Vector3 GetTooltipPosition(RectTransform rectTransform)
		{
			// Shifts the point left by half the rect's sizeDelta width, scaled by its world x
			// scale, which puts it at the left edge when the pivot is centered.
			return rectTransform.position - new Vector3(rectTransform.sizeDelta.x/2.0f, 0) * rectTransform.lossyScale.x;
		}

		private void HideDecors(UnitSlotLivingRoom slot)
		{
			slot.SetActiveWidget(null);
		}

		protected override DragItemBase GetDraggedObject()
		{
			// Status widgets are hidden on the object handed over for dragging, and that also
			// hides any open tooltip.
			UnitSlotLivingRoom slot = base.GetDraggedObject() as UnitSlotLivingRoom;
			HideDecors(slot);
			return slot;
		}
	}
}
