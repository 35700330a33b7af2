/*
 * Binds the coop clan invite dialog. The input field stores the latest typed text, and the send
 * button passes that text to the clan invite and then closes the view. If nothing was typed, the
 * message passed is null.
 */
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Coop;

namespace Sh.Coop
{
	public class CoopSendClanInvitePresenter
	{
		readonly Invites.CoopInviteBehaviourClan _invite;
		string _message;

		public CoopSendClanInvitePresenter(Invites.CoopInviteBehaviourClan invite)
		{
			_invite = invite;
		}

		public void Prepare(ICoopSendInviteView view)
		{
			view.SetTitle(Localization.Get("LID.CoopInviteView.Title"));
			view.SetMessageInputField(Localization.Get("LID.CoopInviteView.InputHint"), MessageChangedHandler);
			view.SetSendButton(Localization.Get("LID.CoopInviteView.ApplyButton.Label"), () => SendHandler(view));
		}

		void SendHandler(ICoopSendInviteView view)
		{
			_invite.PerformSend(_message);
			view.Close();
		}

		void MessageChangedHandler(string text)
		{
			_message = text;
		}
	}
}
