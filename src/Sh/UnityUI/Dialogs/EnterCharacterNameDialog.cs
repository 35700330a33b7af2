/*
 * Modal dialog where the player picks a character name. The name must keep at least three
 * characters after trimming and must pass the bad-words filter. It is then sent to the server and
 * applied to the local owners, and hiding the dialog resumes the scheduled tutorial.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs {
	public class EnterCharacterNameDialog : BaseDialog {
		//=============================== Fields ===============================
		//Serialized
		[SerializeField] private InputField _characterName = null;
		[SerializeField] private Image _button = null;

		//Local
		private bool _nameValid;
		private string _trimmedName;

		//============================ Unity events ============================
		private void Awake() {
			CheckButtonState();
		}

		//=========================== Changing states ==========================
		private void CheckButtonState() {
			var name = _characterName.text;
			_trimmedName = name.Trim();
			// For example, "  ab  " trims to "ab" of length 2, so the confirm image is
			// desaturated; a null material restores the default look.
			_nameValid = _trimmedName.Length >= 3;
			_button.material = _nameValid ? null : Main.Instance.MaterialsCollection.DesaturateMaterial;
		}

		//UI handlers
		public void OnEntered() {
			CheckButtonState();
			if (_nameValid) {
				var badWord = BadWordsFilter.ReplaceBadWords(_trimmedName);
				// Any replacement by the filter means the name contained a banned word, so the
				// dialog stays open.
				if (badWord != _trimmedName) {
					Sh.UI.GuiFactory.ShowMessage(Localization.Get("LID.CharacterNameBad.Title"), Localization.Get("LID.CharacterNameBad.Text"),
						Localization.Get("LID.Ok"), null, false);
					return;
				}
				// Sends the name to the server and renames the location owner and the session
				// owner in the same step.
				ServerInteraction.SetCharacterNameCommand.Send(_trimmedName);
				Game.Instance.Location.Owner.SetName(_trimmedName);
				Main.Instance.Session.Owner.SetName(_trimmedName);
				Game.Instance.TryToUpdateStatsOnMainScreen();
				Statistics.SendMetric(Statistics.Metric.MainTutorialStepFinished, 1001);
				Hide(true);
			} else {
				((GuiSystem.IScreenMessagesManager)Main.Instance.GuiManager).ShowMessage(Localization.Get("LID.Window.EnterNick.Restriction"));
			}
		}

		public void ValueChanged(string value) {
			CheckButtonState();
		}

		//============================ Modal window ============================
		public override bool IsModal() {
			return true;
		}

		public override void Hide(bool immediate = false) {
			base.Hide(immediate);
			// Every hide, including the one after a successful name, resumes the scheduled
			// tutorial.
			Sh.Tutorial.ScheduledTutorialEntity.Resume();
		}
	}
}
