/*
 * Forwards edit and remove clicks to the controller passed to Init, hiding the tooltip first; Init
 * must run before either click.
 */
namespace Sh.UnityUI
{
	public class MessageOfTheDayTooltip : BaseTooltip
	{
		// Private params
		private MessageOfTheDayViewController _controller;

		public void Init(MessageOfTheDayViewController messageOfTheDayController)
		{
			_controller = messageOfTheDayController;
		}

		public void OnEditClicked()
		{
			Hide();
			_controller.Edit();
		}

		public void OnRemoveClicked()
		{
			Hide();
			_controller.Delete();
		}

	} // class MessageOfTheDayTooltip
} // namespace Sh.UnityUI
