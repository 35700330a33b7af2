/*
 * Fills one season leaderboard row from a SeasonLeadersRecord.Leader: place, background colour,
 * prize sprite for top places, character and clan names, clan emblem, score, level and place
 * change. Show stores the leader so OnClick can open a character tooltip. The info icon is shown
 * only when that tooltip would have buttons, so the icon and the click behaviour agree.
 */
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Tourney.Seasons;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
	public class TourneySeasonTopPlayerPanel : MonoBehaviour
	{
		private const string EmptyClanIconColor = "#C1C1C1";

		[SerializeField] private Text _placeText;
		[SerializeField] private Image _placeBackgroundImage;
		/// <summary>
		/// Indexed by place minus one; places past the end reuse the last colour.
		/// </summary>
		[SerializeField] private Color[] _placeColors;
		[SerializeField] private Image _prizePlaceImage;
		/// <summary>
		/// Places 1 to the array length show a sprite instead of the number.
		/// </summary>
		[SerializeField] private Sprite[] _prizePlaceSprites;
		[SerializeField] private Text _characterName;
		[SerializeField] private Text _clanName;
		[SerializeField] private RectTransform _clanIconParent;
		[SerializeField] private Text _score;
		[SerializeField] private ClanEmblemView _clanEmblemPrefab;
		[SerializeField] private GameObject _infoIcon;
		[SerializeField] private Text _level;
		[SerializeField] private RatingPlaceDiff _ratingPlaceDiff;

		private SeasonLeadersRecord.Leader _data;

		public void Show(SeasonLeadersRecord.Leader data)
		{
			_data = data;
			// Places above 100 are shown as ">100".
			_placeText.text = data.Place <= 100 ? data.Place.ToString() : ">100";

			if (_placeColors.Length > 0)
			{
				// The index is clamped into the array: with 3 colours, place 1 maps to index 0,
				// place 7 to min(2, 6) = 2, and place 0 to 0.
				_placeBackgroundImage.color = _placeColors[Mathf.Min(_placeColors.Length - 1, Mathf.Max(0, data.Place - 1))];
			}

			// With 3 sprites, places 1 to 3 show their sprite and hide the number, while place 4
			// gives 3 < 3 = false and shows the text.
			if (data.Place - 1 < _prizePlaceSprites.Length)
			{
				_prizePlaceImage.sprite = _prizePlaceSprites[data.Place - 1];
				_prizePlaceImage.gameObject.SetActive(true);
				_placeText.gameObject.SetActive(false);
			}
			else
			{
				_prizePlaceImage.gameObject.SetActive(false);
				_placeText.gameObject.SetActive(true);
			}

			_characterName.text = data.Character.Name;
			_clanName.text = data.Clan != null ? data.Clan.Name : Localization.Get("LID.Clans.EmptyClan");

			// The old emblem is destroyed before a new one is created, so showing the row again
			// leaves a single emblem.
			UIUtils.DestroyChildren(_clanIconParent);
			var clanIconView = Instantiate(_clanEmblemPrefab, _clanIconParent, false);
			// A clanless leader passes a null standard and the grey empty colour.
			clanIconView.Init(data.Clan != null ? data.Clan.Standard : null, EmptyClanIconColor);

			_score.text = StringUtils.FormatInt(data.Score);

			_infoIcon.SetActive(CreateTooltipContext().HasButtons());
			gameObject.SetActive(true);
			_level.text = data.Character.Level.ToString();

			_ratingPlaceDiff.Init(data.PositionDif);
		}

		/// <summary>
		/// Does nothing until Show has stored a leader.
		/// </summary>
		public void OnClick()
		{
			if (_data == null)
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

		/// <summary>
		/// Built the same way for the info icon check and for the click, so both see the same
		/// buttons.
		/// </summary>
		private CharacterTooltipContext CreateTooltipContext()
		{
			var result = CharacterTooltipContext.CreateDefault(_data.Character);
			result.SetHideAllDialogsOnAboutClan(false);
			return result;
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}
	}
}
