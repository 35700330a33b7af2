/*
 * Fills one row of the festival rating top from a player record: place, place-colored background,
 * character name and level, clan name and emblem, score and position change. The record is kept so
 * that a click can open a character tooltip. That tooltip is built from the same context that
 * decides whether the info icon shows.
 */
using System.Linq;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Festivals.RatingTop;
using Sh.UI;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.FestivalTop
{
	public class FestivalTopRecordView : MonoBehaviour
	{
		[SerializeField] private Text _placeText;
		[SerializeField] private Image _placeBackgroundImage;
		[SerializeField] private Color[] _placeColors;
		[SerializeField] private Text _characterName;
		[SerializeField] private Text _clanName;
		[SerializeField] private RectTransform _clanIconParent;
		[SerializeField] private Text _score;
		[SerializeField] private ClanEmblemView _clanEmblemPrefab;
		[SerializeField] private GameObject _infoIcon;
		[SerializeField] private Text _level;
		[SerializeField] private RatingPlaceDiff _ratingPlaceDiff;

		private const string EmptyClanIconColor = "#929ec5";

		private PlayerRatingTopRecord _record;

		public void Init(IRatingTopRecord record)
		{
			// Only player records are shown; any other record type logs an error and returns
			// before any field of the row is changed.
			_record = record as PlayerRatingTopRecord;
			if (_record == null)
			{
				Log.Logger.Error("Rating record isn't PlayerRecord !");
				return;
			}

			_placeText.text = _record.Place <= 100
				? _record.Place.ToString()
				: ">100";

			if (_placeColors.Length > 0)
			{
				// Place 1 maps to the first color, places below 1 clamp to it, and places past the
				// array use the last color; with three colors, place 5 gives index 2.
				_placeBackgroundImage.color = _placeColors[Mathf.Min(
					_placeColors.Length - 1, Mathf.Max(0,_record.Place - 1))];
			}

			_characterName.text = _record.Player.Character.Name;

			_clanName.text = _record.Player.ClanInfo != null ? _record.Player.ClanInfo.Name : Localization.Get("LID.Clans.EmptyClan");

			// Old emblems are removed before a new one is instantiated, so a row that is
			// initialized again still has one emblem. Without a clan, the emblem gets a null
			// standard and the fixed empty-clan color.
			_clanIconParent.DestroyChildren();
			var clanEmblemView = Instantiate(_clanEmblemPrefab, _clanIconParent);
			clanEmblemView.Init(_record.Player.ClanInfo != null
									? _record.Player.ClanInfo.Standard
									: null, EmptyClanIconColor);

			_score.text = StringUtils.FormatInt(_record.Score);
			// The icon shows only when the tooltip context has buttons, the same check OnClick
			// makes before it opens the tooltip.
			_infoIcon.SetActive(CreateTooltipContext().HasButtons());
			gameObject.SetActive(true);
			_level.text = _record.Player.Character.Level.ToString();
			_ratingPlaceDiff.Init(_record.PositionDiff);
		}

		public void OnClick()
		{
			if (_record == null)
				return;

			var context = CreateTooltipContext();
			if (context.HasButtons())
			{
				var tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), transform.position);
				tooltip.Init(context);
			}
		}

		private CharacterTooltipContext CreateTooltipContext()
		{
			var context = CharacterTooltipContext.CreateDefault(_record.Player.Character);
			context.SetHideAllDialogsOnAboutClan(false);
			return context;
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}
	}
}
