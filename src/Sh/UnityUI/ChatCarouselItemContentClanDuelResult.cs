/*
 * Shows a clan duel result: both participants' names, a win panel for each, and a replay button.
 * The replay button is greyed out when no replay is available. OnReplayClicked refuses to act
 * while the clan manager is locked, and it greys out the button once a replay starts.
 */
namespace Sh.UnityUI
{
	using UnityEngine;
	using UnityEngine.UI;

	public class ChatCarouselItemContentClanDuelResult : ChatCarouselItemContent<Chat.ClanChatMessageDuelResult>
	{
		[SerializeField]
		private Text _initiatorNameLabel;
		[SerializeField]
		private GameObject _initiatorWinPanel;
		[SerializeField]
		private Text _acceptorNameLabel;
		[SerializeField]
		private GameObject _acceptorWinPanel;
		[SerializeField]
		private Button _replayButton;
		
		protected override void RefreshContent()
		{
			_initiatorNameLabel.text = ChatMessage.Event.Initiator.Name;
			// Each win panel is set from its own IsParticipantWin call, so the two panels do not
			// depend on each other.
			_initiatorWinPanel.SetActive(ChatMessage.Event.IsParticipantWin(ChatMessage.Event.Initiator));
			_acceptorNameLabel.text = ChatMessage.Event.Acceptor.Name;
			_acceptorWinPanel.SetActive(ChatMessage.Event.IsParticipantWin(ChatMessage.Event.Acceptor));

			_replayButton.image.material = ChatMessage.Event.IsReplayAvailable()
				                               ? Main.Instance.MaterialsCollection.DefaultUIMaterial
				                               : Main.Instance.MaterialsCollection.DesaturateMaterial;
		}

		public void OnReplayClicked()
		{
			if (Main.Instance.Session.ClanManager.IsLocked())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.Wait"));
				return;
			}

			// After a successful TryReplay, the button stays greyed out until the next
			// RefreshContent sets the material again.
			if (ChatMessage.Event.TryReplay())
			{
				_replayButton.image.material = Main.Instance.MaterialsCollection.DesaturateMaterial;
			}
		}
	}
}
