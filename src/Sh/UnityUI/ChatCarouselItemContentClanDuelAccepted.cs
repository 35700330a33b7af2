/*
 * Shows the initiator's name and the acceptor's name for a clan duel that has been accepted.
 */
namespace Sh.UnityUI
{
	using UnityEngine;
	using UnityEngine.UI;

	public class ChatCarouselItemContentClanDuelAccepted : ChatCarouselItemContent<Chat.ClanChatMessageDuelAccepted>
	{
		[SerializeField]
		private Text _initiatorNameLabel;
		[SerializeField]
		private Text _acceptorNameLabel;
		
		protected override void RefreshContent()
		{
			_initiatorNameLabel.text = ChatMessage.Event.Initiator.Name;
			_acceptorNameLabel.text = ChatMessage.Event.Acceptor.Name;
		}
	}
}
