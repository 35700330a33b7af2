/*
 * Dialog that starts user-initiated authentication on confirm and then closes; closing it any
 * other way flags the game switch as cancelled by the user.
 */
namespace Sh.UnityUI
{
	internal class OfferMoveAccountDialog : BaseDialog
	{
		private bool _confirmed;

		public OfferMoveAccountDialog()
		{
		}

		public void OnConfirmClick()
		{
			// Must be set before Hide, which otherwise flags a cancellation.
			this._confirmed = true;
			AuthorizationWrapper.Authenticate(AuthorizationReason.UserAction, false, false);
			this.Hide(false);
		}

		public void OnCancelClick()
		{
			this.Hide(false);
		}

		public override void Hide(bool immediate = false)
		{
			if (!this._confirmed)
			{
				AccountsManager.UserCancelledSwitchGame = true;
			}
			base.Hide(immediate);
		}
	}
}
