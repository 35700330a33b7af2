/*
 * One row of the clan member list. Init fills in place, name, level, rating and role from the list
 * item, shows resources and donations only when the item asks for extended info, and colors the
 * row differently when it belongs to the local player. The info button appears, and a click opens
 * a CharacterTooltip, only when the tooltip context built for this member has buttons.
 */
using Sh.Clans;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Clans
{
	public class ClanMemberCarouselItem : CarouselItem<IClanMembersListItem>
	{
		[SerializeField] private Image _background;
		[SerializeField] private Image _nameBackground;
		[SerializeField] private RatingPlace _characterPlace;
		[SerializeField] private Text _characterLevel;
		[SerializeField] private Text _characterRating;
		[SerializeField] private Text _characterClanWarPoints;
		[SerializeField] private GameObject _characterClanWarPointsObject;
		[SerializeField] private Text _characterDonations;
		[SerializeField] private GameObject _characterDonationsObject;
		[SerializeField] private Text _characterName;
		[SerializeField] private Text _clanRole;
		[SerializeField] private RectTransform _infoRect;

		[SerializeField] private Color32 _gameOwnerBackColor;
		[SerializeField] private Color32 _gameOwnerNameBackColor;
		[SerializeField] private Color32 _usualBackColor;
		[SerializeField] private Color32 _usualNameBackColor;
		[SerializeField] private Color32 _usualRoleColor;
		[SerializeField] private Color32 _gameOwnerRoleColor;

		public override IClanMembersListItem Data { get; protected set; }

		public override void Init(IClanMembersListItem data)
		{
			Data = data;
			
			var extended = data.ShowExtendedInfo;
			_characterClanWarPointsObject.SetActive(extended);
			_characterDonationsObject.SetActive(extended);
			// The name background is 426 wide when the two extra columns are shown and 800
			// otherwise.
			_nameBackground.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, extended ? 426 : 800);

			// Hidden extended fields are not written, so they keep whatever text Clear or an
			// earlier Init left.
			if (extended)
			{
				_characterClanWarPoints.text = data.Member.ClanResources.FormatInt();
				_characterDonations.text = data.Member.Donations.FormatInt();
			}
			
			// This context is built only to check for buttons; OnClick builds a fresh one.
			_infoRect.gameObject.SetActive(CreateTooltipContext().HasButtons());
			_characterPlace.Init(data.Place);
			_characterName.text = data.Member.Name;
			_characterLevel.text = data.Member.Level.ToString();
			_characterRating.text = data.Member.Rating.FormatInt();
			_clanRole.text = data.Member.Role.LocalizedName;

			// The row belongs to the local player when the member's GameId matches the session
			// owner's id.
			var isGameOwner = Data.Member.GameId == Main.Instance.Session.Owner.Id;
			_background.color = isGameOwner ? _gameOwnerBackColor : _usualBackColor;
			_nameBackground.color = isGameOwner ? _gameOwnerNameBackColor : _usualNameBackColor;
			_clanRole.color = isGameOwner ? _gameOwnerRoleColor : _usualRoleColor;
		}

		public override void Clear()
		{
			// Place 0 is passed as the reset value.
			_characterPlace.Init(0);
			_characterLevel.text = string.Empty;
			_characterRating.text = string.Empty;
			_characterName.text = string.Empty;
			_characterClanWarPoints.text = string.Empty;
			_characterDonations.text = string.Empty;
		}

		public void OnClick()
		{
			var context = CreateTooltipContext();
			if (context.HasButtons())
			{
				// The tooltip opens on the enclosing GuiBase at the position of the info button.
				var tooltip = Main.Instance.GuiManager.
					ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), _infoRect.position);
			
				tooltip.Init(context);
			}
		}
		
		private CharacterTooltipContext CreateTooltipContext()
		{
			return new CharacterTooltipContext(CharacterTooltipContext.Type.Clan,
				new TooltipCharacterInfoClanMember(Data.Member));
		}
	}
}
