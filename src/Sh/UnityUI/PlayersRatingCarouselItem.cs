/*
 * Shows one player row of the leaderboard, with place, place change, name, level, rating and clan
 * emblem. Init fills the row from a RatingEntry and shows the info icon only when that player's
 * tooltip would have buttons. OnClick opens that tooltip at the icon, and the tooltip's back
 * action reopens the rating dialog in its last state.
 */
using Scripts.UnityUI.Dialogs.Clans;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class PlayersRatingCarouselItem : CarouselItem<RatingTopCharacterContainerDefault.RatingEntry>
	{
		[SerializeField] private RatingPlace                _characterPlace;
		[SerializeField] private RatingPlaceDiff            _characterPlaceDiff;
		[SerializeField] private Text                       _characterLevel;
		[SerializeField] private Text                       _characterRating;
		[SerializeField] private Text                       _characterName;
		[SerializeField] private RectTransform              _infoRect;
		[SerializeField] private RectTransform              _clanEmblemContainer;
		[SerializeField] private ClanEmblemView             _emblemPrefab;
		[SerializeField] private Text                       _clanName;
		/// <summary>
		/// Made on first use from _emblemPrefab and reused on later Init calls, so a reused row
		/// does not create a second emblem.
		/// </summary>
		private                  ClanEmblemView             _clanEmblem;

		public override RatingTopCharacterContainerDefault.RatingEntry Data { get; protected set; }

		public override void Init(RatingTopCharacterContainerDefault.RatingEntry data)
		{
			Data = data;

			_characterPlace.Init(Data.Place);
			_characterPlaceDiff.Init(Data.Ext.PositionDelta);
			_characterName.text = Data.Ext.Character.Name;
			_characterLevel.text = Data.Ext.Character.Level.ToString();
			// Formats the entry's rating through StringUtils.FormatInt.
			_characterRating.text = StringUtils.FormatInt(Data.GetRating());

			// The info icon is shown only when the tooltip for this character would have at least
			// one button.
			_infoRect.gameObject.SetActive(CreateTooltipContext()
				.HasButtons());

			RefreshClanInfo();
		}

		private void RefreshClanInfo()
		{
			if (_clanEmblem == null)
			{
				_clanEmblem = Instantiate(_emblemPrefab);
				// Passing false to SetParent makes the emblem keep its local layout inside the
				// container instead of its world position.
				_clanEmblem.transform.SetParent(_clanEmblemContainer, false);
			}

			_clanName.text = Data.Ext.ClanName;
			// A clan without an emblem, such as a player with no clan, gets an empty emblem in
			// another color.
			if (Data.Ext.ClanEmblem != null)
				_clanEmblem.Init(Data.Ext.ClanEmblem, "#FFFFFF");
			else
				_clanEmblem.InitEmpty("#92ced1");
		}

		public override void Clear()
		{
			// Resets the place and place change to 0 and blanks the three text fields.
			_characterPlace.Init(0);
			_characterPlaceDiff.Init(0);
			_characterLevel.text = string.Empty;
			_characterRating.text = string.Empty;
			_characterName.text = string.Empty;
		}

		public void OnClick()
		{
			// Data stays null until the first Init, so a click on an unfilled row does nothing.
			if (Data == null) return;
			var context = CreateTooltipContext();
			if (context.HasButtons())
			{
				// The tooltip opens under the nearest parent GuiBase and is placed at the info
				// icon's position.
				var dialog = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), _infoRect.position);
				dialog.Init(context);
			}
		}

		private CharacterTooltipContext CreateTooltipContext()
		{
			var context = CharacterTooltipContext.CreateDefault(Data.Ext.Character);

			// The back action is set on every context, both for the icon check in Init and for the
			// one OnClick shows.
			context.SetBackAction(OnBackToRating);
			return context;
		}

		private void OnBackToRating()
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<RatingAndFriendsDialog>();
			// Reopens the rating dialog and restores its last state, so returning from the tooltip
			// lands back on the same view.
			dialog.RestoreLastState();
		}
	}
}
