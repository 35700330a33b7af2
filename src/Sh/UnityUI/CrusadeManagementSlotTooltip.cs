/*
 * Tooltip with up to three action buttons. Awake hides every child button, and each Add method
 * reveals its own button and stores the action it should run. Each OnClick method runs its stored
 * action, if one is set, and then hides the tooltip.
 */
namespace Sh.UnityUI
{
	using System;
	using UnityEngine;
	using UnityEngine.UI;

	public class CrusadeManagementSlotTooltip : BaseTooltip
	{
		[SerializeField]
		private Button _infoButton;
		[SerializeField]
		private Button _useButton;
		[SerializeField]
		private Button _removeButton;

		private Action _onClickInfo;
		private Action _onClickUse;
		private Action _onClickRemove;

		protected override void Awake()
        {
            base.Awake();

            // Hiding all buttons first means only the buttons whose Add method is called
            // afterwards become visible.
            foreach (var button in GetComponentsInChildren<Button>())
            {
                button.gameObject.SetActive(false);
            }
        }

		public void AddInfoHandler(Action action)
		{
			_infoButton.gameObject.SetActive(true);
			_onClickInfo = action;
		}

		public void AddUseHandler(Action action)
		{
			_useButton.gameObject.SetActive(true);
			_onClickUse = action;
		}

		public void AddRemoveHandler(Action action, string buttonText)
		{
			// The caption goes to the first Text component found under the remove button.
			_removeButton.GetComponentInChildren<Text>().text = buttonText;
			_removeButton.gameObject.SetActive(true);
			_onClickRemove = action;
		}

		public void OnClickInfo()
		{
			_onClickInfo?.Invoke();
			Hide();
		}

		public void OnClickUse()
		{
			_onClickUse?.Invoke();
			Hide();
		}

		public void OnClickRemove()
		{
			_onClickRemove?.Invoke();
			Hide();
		}
	}
}
