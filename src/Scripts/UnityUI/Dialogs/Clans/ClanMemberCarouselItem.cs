/*
 * Renders one ranked clan member as a carousel cell showing place, level, rating, name and
 * localized role, with separate background colours when the member is the session owner. Init
 * stores the item in Data, from which the tooltip context is built. OnClick opens a character
 * tooltip only when that context offers buttons, the same test that decides whether the info icon
 * is shown.
 */
using Sh;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs.Clans
{
    public class ClanMemberCarouselItem : CarouselItem<ClanMembersListItem>
    {
        [SerializeField] private Image _background;
        [SerializeField] private Image _nameBackground;
        [SerializeField] private RatingPlace _characterPlace;
        [SerializeField] private Text _characterLevel;
        [SerializeField] private Text _characterRating;
        [SerializeField] private Text _characterName;
        [SerializeField] private Text _clanRole;
        [SerializeField] private RectTransform _infoRect;
        [SerializeField] private Color32 _gameOwnerBackColor;
        [SerializeField] private Color32 _gameOwnerNameBackColor;
        [SerializeField] private Color32 _usualBackColor;
        [SerializeField] private Color32 _usualNameBackColor;
        public override ClanMembersListItem Data { get; protected set; }

        public override void Init(ClanMembersListItem data)
        {
            Data = data;
            _infoRect.gameObject.SetActive(CreateTooltipContext().HasButtons());
            _characterPlace.Init(data.Place);
            _characterName.text = data.Member.Name;
            _characterLevel.text = data.Member.Level.ToString();
            _characterRating.text = StringUtils.FormatInt(data.Member.Rating);
            _clanRole.text = Localization.Get(data.Member.Role.NameLid);
            // Compares the member's GameId with the session owner's Id to pick the owner highlight
            // colours.
            var is_game_owner = Data.Member.GameId == Main.Instance.Session.SessionOwner.Id;
            _background.color = is_game_owner ? _gameOwnerBackColor : _usualBackColor;
            _nameBackground.color = is_game_owner ? _gameOwnerNameBackColor : _usualNameBackColor;
        }

        /// <summary>
        /// Leaves the role text and the background colours as they are; the next Init sets them
        /// again.
        /// </summary>
        public override void Clear()
        {
            _characterPlace.Init(0);
            _characterLevel.text = string.Empty;
            _characterRating.text = string.Empty;
            _characterName.text = string.Empty;
        }

        public RectTransform Rect { get; private set; }

        public void OnClick()
        {
            var context = CreateTooltipContext();
            if (context.HasButtons())
            {
                var dialog = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), _infoRect.position);
                dialog.Init(context);
            }
        }

        /// <summary>
        /// Builds a fresh context from Data on each call, so Init must have run first.
        /// </summary>
        private CharacterTooltipContext CreateTooltipContext()
        {
            return new CharacterTooltipContext(CharacterTooltipContext.Type.Clan, new TooltipCharacterInfoClanMember(Data.Member));
        }

        /// <summary>
        /// Destroys this cell's whole GameObject, not just the component.
        /// </summary>
        public virtual void Destroy()
        {
            Destroy(gameObject);
        }
    }
}
