/*
 * Fills a character row with the character's name and clan name and emblem. The emblem is
 * instantiated from its prefab on the first Init and reused on later calls. A character without a
 * clan gets a localized placeholder name in the not-in-clan color and an empty emblem.
 */
using Scripts.UnityUI.Dialogs.Clans;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class ChatReplayItemCharacterInfo : MonoBehaviour
	{
		[SerializeField]
		private Text _name;

		[SerializeField]
		private Color _notInClanColor;

		[SerializeField]
		private Text _clanName;

		[SerializeField]
		private ClanEmblemView _emblemPrefab;

		[SerializeField]
		private Transform _emblemContainer;

		private ClanEmblemView _clanEmblem;
		
		public void Init(ServerInteraction.CharacterWithClanInfo character)
		{
			_name.text = character.Character.Name;

			if (_clanEmblem == null)
			{
				_clanEmblem = Instantiate(_emblemPrefab);
				_clanEmblem.transform.SetParent(_emblemContainer, false);
			}

			if (character.HasClanInfo)
			{
				var clanInfo = character.ClanInfo;
				_clanName.text = clanInfo.Name;
				_clanEmblem.Init(clanInfo.Standard, "#FFFFFF");
			}
			else
			{
				_clanName.text = Localization.Get("LID.Clans.EmptyClan");
				_clanName.color = _notInClanColor;
				_clanEmblem.InitEmpty("#92ced1");
			}
		}
	}
}
