/*
 * Shows the top entry of a portal rating: place, character name, clan name and clan emblem. A
 * click opens the character tooltip when its context has buttons.
 */
using Scripts.UnityUI.Dialogs.Clans;
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	public class PortalRatingTopMain : MonoBehaviour
	{
#pragma warning disable 0649
		[SerializeField] private Text _characterPlaceLabel;
		[SerializeField] private Text _characterNameLabel;
		[SerializeField] private Text _clanNameLabel;
		[SerializeField] private RectTransform _clanEmblemTransform;
		[SerializeField] private ClanEmblemView _clanEmblemViewPrefab;
		[SerializeField] private GameObject _infoButton;
#pragma warning restore 0649

		private const string EmptyClanIconColor = "#7d636c";

		/// <summary>
		/// Stays null until Init runs, so clicks before then do nothing.
		/// </summary>
		private Character _character;

		public void Init(int place, CharacterWithClanInfo character)
		{
			_character = character.Character;

			_characterPlaceLabel.text = StringUtils.FormatInt(place);
			_characterNameLabel.text = _character.Name;

			// Without clan info, the label gets localized empty-clan text and the emblem receives
			// null with the fallback color.
			_clanNameLabel.text = character.HasClanInfo ? character.ClanInfo.Name : Localization.Get("LID.Clans.EmptyClan");
			// A new emblem is instantiated on each call, so calling Init again adds another
			// emblem.
			Instantiate(_clanEmblemViewPrefab, _clanEmblemTransform, false).Init(character.HasClanInfo ? character.ClanInfo.Standard : null, EmptyClanIconColor);

			// The info button is always hidden here, even though clicks can still open the
			// tooltip.
			_infoButton.SetActive(false);
		}

		public void OnClicked()
		{
			if (_character == null)
			{
				return;
			}

			var context = CreateTooltipContext();
			if (context.HasButtons())
			{
				var tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(),
					transform.position);
				tooltip.Init(context);
			}
		}

		private CharacterTooltipContext CreateTooltipContext()
		{
			var context = CharacterTooltipContext.CreateDefault(_character);
			context.SetHideAllDialogsOnAboutClan(false);
			return context;
		}
	}
}
