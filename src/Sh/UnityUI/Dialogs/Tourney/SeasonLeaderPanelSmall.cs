/*
 * Compact season leader row showing place, name, clan name or empty-clan text, score, and a
 * freshly created clan emblem. Init stores the character so OnClick can open a character tooltip,
 * and only when its context has buttons.
 */
using Scripts.UnityUI.Dialogs.Clans;
using Sh.ServerInteraction;
using Sh.Tourney.Seasons;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney
{
	public class SeasonLeaderPanelSmall : MonoBehaviour
	{
		private const string EmptyClanIconColor = "#C1C1C1";

		[SerializeField] private Text _place;
		[SerializeField] private Text _name;
		[SerializeField] private Text _clanName;
		[SerializeField] private RectTransform _clanEmblemParent;
		[SerializeField] private ClanEmblemView _clanEmblemPrefab;
		[SerializeField] private Text _scoreText;

		private Character _character;

		public void Init(SeasonLeadersRecord.Leader leader)
		{
			// Unpacks the leader record into the private overload.
			Init(leader.Place, leader.Character, leader.Clan, leader.Score);
		}

		private void Init(int place, Character character, ClanInfo clanInfo, int score)
		{
			_character = character;
			_place.text = StringUtils.FormatInt(place);
			_name.text = _character.Name;
			_clanName.text = clanInfo != null ? clanInfo.Name : Localization.Get("LID.Clans.EmptyClan");

			// The old emblem is destroyed first so repeated Init calls leave exactly one emblem.
			UIUtils.DestroyChildren(_clanEmblemParent);
			_scoreText.text = score.ToString();

			var clanEmblemView = Instantiate(_clanEmblemPrefab, _clanEmblemParent, false);
			// A clanless leader passes a null standard and the grey empty colour.
			clanEmblemView.Init(clanInfo != null ? clanInfo.Standard : null, EmptyClanIconColor);
		}
		
		public void OnClick()
		{
			// Does nothing until Init has stored a character.
			if (_character == null)
			{
				return;
			}

			var context = CreateTooltipContext();
			if (context.HasButtons())
			{
				var tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), transform.position);
				tooltip.Init(context);
			}
		}

		private CharacterTooltipContext CreateTooltipContext()
		{
			var result = CharacterTooltipContext.CreateDefault(_character);
			result.SetHideAllDialogsOnAboutClan(false);
				
			return result;
		}
	}
}
