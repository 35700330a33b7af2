/*
 * Shows a clan duel challenge: the initiator's name and level, and an accept button.
 * RefreshContent greys out the button when the duel cannot be accepted. OnAcceptDuelClicked
 * refuses to act while the clan manager is locked.
 */
namespace Sh.UnityUI
{
	using UnityEngine;
	using UnityEngine.UI;

	public class ChatCarouselItemContentClanDuelInitiate : ChatCarouselItemContent<Chat.ClanChatMessageDuelInitiate>
	{
		[SerializeField]
		private Text _initiatorNameLabel;
		[SerializeField]
		private Text _initiatorLevelLabel;
		[SerializeField]
		private Button _acceptButton;
		[SerializeField]
		private Image _acceptButtonDecorator;
		
		protected override void RefreshContent()
		{
			_initiatorLevelLabel.text = StringUtils.FormatInt(ChatMessage.Event.Initiator.Level);
			_initiatorNameLabel.text = ChatMessage.Event.Initiator.Name;

			// The same material goes on the button and its decorator image, so both look enabled
			// or greyed out together.
			Material material = ChatMessage.Event.CanAccept()
				                  ? Main.Instance.MaterialsCollection.DefaultUIMaterial
				                  : Main.Instance.MaterialsCollection.DesaturateMaterial;
			_acceptButton.image.material = material;
			_acceptButtonDecorator.material = material;
		}

		/// <summary>
		/// While the clan manager is locked, a wait message is shown instead of accepting.
		/// </summary>
		public void OnAcceptDuelClicked()
		{
			if (Main.Instance.Session.ClanManager.IsLocked())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Warning.Wait"));
				return;
			}

			ChatMessage.Event.TryAccept();
		}
	}
}
