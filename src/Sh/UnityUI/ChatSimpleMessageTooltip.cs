/*
 * Tooltip for a chat message's author that shows name, level and rating. It offers three actions,
 * and each one hides the tooltip afterwards: visit the author behind the loading scene, complain
 * about the message, or add the author to the chat black list with a confirmation message.
 */
using Sh.Chat;
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class ChatSimpleMessageTooltip : BaseTooltip
	{
		[SerializeField]
		private Text _characterNameLabel;
		[SerializeField]
		private Text _characterLevelLabel;
		[SerializeField]
		private Text _characterRatingLabel;

		private SimpleChatMessage _message;
		private Character _character;

		/// <summary>
		/// Init must run before any click handler, because the handlers read _message and
		/// _character.
		/// </summary>
		public void Init(SimpleChatMessage message, Character character)
		{
			_message = message;
			_character = character;

			_characterNameLabel.text = character.Name;
			_characterLevelLabel.text = StringUtils.FormatInt(character.Level);
			_characterRatingLabel.text = StringUtils.FormatInt(character.Rating);
		}
		
		public void OnVisitClicked()
		{
			Main.Instance.SceneController.ShowLoadingScene();
			VisitPlayerCommand.Send(_character.Id);
			Hide(false);
		}

		public void OnComplaintClicked()
		{
			Main.Instance.Session.Chat.ComplainAboutMessage(_message);
			Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Chat.Complain.Complete"));
			Hide(false);
		}

		public void OnIgnoreClicked()
		{
			Main.Instance.Session.Chat.AddCharacterToBlackList(_character.Id);
			Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Chat.Ignore.Complete"));
			Hide(false);
		}
	}
}
