/*
 * Lets the player view or rename an animal. The forced naming block appears when the animal has no
 * user-set name and the location is not a visit, and the name is read-only when visiting. Entered
 * names are trimmed, filtered for bad words and limited to 1 to 10 characters. Destroying the
 * dialog calls SetRoaming on the animal.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
	public class AnimalInfoDialog : BaseDialog
	{
		[SerializeField]
		private InputField _nameForced;

		[SerializeField]
		private InputField _nameNormal;

		[SerializeField]
		private GameObject _forcedBlock;

		[SerializeField]
		private GameObject _normalBlock;

		[SerializeField]
		private GameObject _editIcon;

		private Animal _animal;

		public void Init(Animal animal)
		{
			_animal = animal;
			_nameNormal.characterLimit = 10;
			_nameForced.characterLimit = 10;
			Refresh();
		}

		private void Refresh()
		{
			bool hasUserName = _animal.HasUserName();
			bool isVisit = Game.IsVisitLocation();
			bool nameForced = !hasUserName && !isVisit;
			if (isVisit == false && hasUserName == false)
			{
				_animal.SetName(_animal.GetName());
			}
			_normalBlock.SetActive(!nameForced);
			_forcedBlock.SetActive(nameForced);
			_nameNormal.text = _animal.GetName();
			_nameNormal.interactable = !isVisit;
			_editIcon.SetActive(!isVisit);
		}

		public void OnNormalTextSubmitted()
		{
			NameEntered(_nameNormal.text);
		}

		public void OnForcedTextTextSubmitted()
		{
			NameEntered(_nameForced.text);
		}

		private void NameEntered(string newName)
		{
			// Submissions are ignored while the dialog is inactive or disabled.
			if (base.isActiveAndEnabled)
			{
				newName = BadWordsFilter.ReplaceBadWords(newName.Trim());
				// An entry that is empty or only whitespace, or one longer than 10 characters,
				// keeps the current name; for example, three spaces trim to length 0.
				bool isValidLength = newName.Length >= 1 && newName.Length <= 10;
				_animal.SetName(isValidLength ? newName : _animal.GetName());
				Refresh();
			}
		}

		private void OnDestroy()
		{
			if (_animal != null)
			{
				_animal.SetRoaming();
			}
		}
	}
}
