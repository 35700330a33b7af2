/*
 * Shows the collection event's countdown and a description whose text and colours depend on
 * whether the card drop phase has ended. SetTimerData stores the time manager, subscribes to drop
 * finish and draws both labels. The timer label is then refreshed on every game time step, and a
 * click shows a tooltip for the current phase.
 */
using Sh.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Collections
{
	public class CollectionsDialogTimers : MonoBehaviour
	{
		[SerializeField] private Text _descriptionLabel;
		[SerializeField] private Text _timerLabel;
		[SerializeField] private Color _dropDescriptionColor;
		[SerializeField] private Color _dropTimerColor;
		[SerializeField] private Color _eventEndedColor;
		[SerializeField] private Button _button;
		[SerializeField] private RectTransform _tooltipHolder;

		private ICollectionTimeManager _time;

		protected void Awake()
		{
			// Time steps arrive before SetTimerData is called, which is why each handler returns
			// early while _time is null.
			Main.Instance.TimeUpdater.TimeStepPerformed += UpdateGameTime;
			_button.onClick.AddListener(HandleClick);
		}

		protected void OnDestroy()
		{
			Main.Instance.TimeUpdater.TimeStepPerformed -= UpdateGameTime;
			if (_time != null)
			{
				_time.DropFinished -= ChangeState;
			}
		}

		public void SetTimerData(ICollectionTimeManager time)
		{
			_time = time;
			// When the drop ends, the description, tooltip text and colours switch to the
			// event-finished set.
			_time.DropFinished += ChangeState;
			ChangeState();
			UpdateGameTime();
		}

		private void ChangeState()
		{
			if (_time == null)
				return;

			SetDropFinished(_time.IsDropFinished());
			SetDescription(Localization.Get(_time.IsDropFinished()
				? "LID.CollectionsDialog.EventFinishedTimer.Description"
				: "LID.CollectionsDialog.DropTimer.Description"));
		}

		/// <summary>
		/// Before the drop ends the timer counts to the drop finish, afterwards to the full event
		/// finish, and once the event is over it shows 0. For example, a drop finish at server time
		/// 1000 viewed at time 940 shows 60 seconds.
		/// </summary>
		private void UpdateGameTime()
		{
			if (_time == null)
				return;

			if (_time.IsEventFinished())
			{
				SetTime(0);
			}
			else if (_time.IsDropFinished())
			{
				SetTime(_time.GetFullFinishServerTime() - GameTime.ServerTime);
			}
			else
			{
				SetTime(_time.GetFinishDropServerTime() - GameTime.ServerTime);
			}
		}

		private void HandleClick()
		{
			if (_time == null)
				return;

			// The tooltip is placed at the holder's position and attached to the GUI that contains
			// this widget.
			SimpleTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), _tooltipHolder.position);
			tooltip.Init(SimpleTooltip.ArrowPointing.Up, SimpleTooltip.Background.Gray)
				.SetText(Localization.Get(_time.IsDropFinished()
					? "LID.CollectionsDialog.EventFinishedTimer.Tooltip"
					: "LID.CollectionsDialog.DropTimer.Tooltip"));
		}

		private void SetDescription(string text)
		{
			_descriptionLabel.text = text;
		}
		
		private void SetTime(int timeLeft)
		{
			_timerLabel.text = DateUtils.FormatSeconds(timeLeft, 3);
		}

		private void SetDropFinished(bool isEnded)
		{
			_descriptionLabel.color = isEnded ? _eventEndedColor : _dropDescriptionColor;
			_timerLabel.color = isEnded ? _eventEndedColor : _dropTimerColor;
		}	
	}
}
