/*
 * Tooltip that offers a visit to a character. If SetChanges supplied location changes, the visit
 * request carries them; otherwise a plain visit is sent once the loading scene is shown.
 */
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class VisitCharacterTooltip : BaseTooltip
	{
		[SerializeField]
		private Text _characterName;

		private Character _visitingCharacter;

		private CopiedLocationChanges _changes;
		
		public void Init(Character visitingCharacter)
		{
			_visitingCharacter = visitingCharacter;

			_characterName.text = visitingCharacter.Name;
		}

		public void SetChanges(CopiedLocationChanges changes)
		{
			_changes = changes;
		}

		public void OnClickVisit()
		{
			Main.Instance.SceneController.ShowLoadingScene();
			if (_changes != null)
			{
				VisitPlayerCommand.SendWithChanges(_visitingCharacter.Id, _changes);
			}
			else
			{
				VisitPlayerCommand.Send(_visitingCharacter.Id);
			}
		}
	}
}
