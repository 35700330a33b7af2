/*
 * Shows a clan's emblem and name.
 */
using Scripts.UnityUI.Dialogs.Clans;
using static Sh.ServerInteraction.ClanInfo.Types;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens.Components
{
	public class CharacterClanInfoItem : MonoBehaviour
	{
		[SerializeField] private RectTransform _clanEmblemContainer;
		[SerializeField] private ClanEmblemView _clanEmblemPrefab;
		[SerializeField] private Text _clanName;

		private ClanEmblemView _clanEmblemItem;

		/// <summary>
		/// The emblem view is instantiated into its container only on the first call. Later calls
		/// reuse it, re-init it with the new emblem in white and replace the name.
		/// </summary>
		public void Init(ClanEmblem clanInfo, string clanName)
		{
			if (_clanEmblemItem == null)
				{
					_clanEmblemItem = Instantiate(_clanEmblemPrefab);
					_clanEmblemItem.transform.SetParent(_clanEmblemContainer, false);
				}

			_clanEmblemItem.Init(clanInfo, "#FFFFFF");
			_clanName.text = clanName;
		}
	}
}
