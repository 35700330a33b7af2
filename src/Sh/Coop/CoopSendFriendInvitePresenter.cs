/*
 * Builds the dialog for inviting one friend to co-op. Prepare fills the view with localized texts
 * and the friend's level and name. The input handler keeps the latest text, and the send button
 * passes the friend's id and that text to the callback, then closes the view.
 */
using Sh.ServerInteraction;
using Sh.UnityUI.Dialogs.Coop;

namespace Sh.Coop
{
	public class CoopSendFriendInvitePresenter
	{
		private readonly Character _friend;
		private readonly System.Action<int, string> _onSendCallback;
		private string _message;

		public CoopSendFriendInvitePresenter(Character friend, System.Action<int, string> onSendCallback)
		{
			_friend = friend;
			_onSendCallback = onSendCallback;
		}

		public void Prepare(ICoopSendInviteView view)
		{
			view.SetTitle(Localization.Get("LID.CoopInviteView.Title"));
			view.SetMessageInputField(Localization.Get("LID.CoopInviteView.InputHint"), MessageChangedHandler);
			view.SetSendButton(Localization.Get("LID.CoopInviteView.ApplyButton.Label"), () => { SendHandler(view); });
			view.ShowFriendInfo(_friend.Level, _friend.Name);
		}

		private void SendHandler(ICoopSendInviteView view)
		{
			// If nothing was typed, _message still holds its default null when it is passed on.
			if (_onSendCallback != null)
				_onSendCallback(_friend.Id, _message);

			view.Close();
		}

		private void MessageChangedHandler(string text)
		{
			_message = text;
		}
	}
}
