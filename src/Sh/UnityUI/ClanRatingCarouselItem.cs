/*
 * Fills one row of the clan rating carousel and opens clan details on click. Init writes place,
 * place change, name, formatted rating, a category icon and a newly created emblem from the entry.
 * Clear blanks these and destroys the emblem children. OnClick shows a character tooltip for the
 * clan whose back action reopens the rating dialog in its last state.
 */
using Sh.ServerInteraction;
using Scripts.UnityUI.Dialogs.Clans;
using UnityEngine;
using UnityEngine.UI;
namespace Sh.UnityUI {
    public class ClanRatingCarouselItem : CarouselItem<RatingTopEntry<RatingTopClanContainer.Extension>> {
        [SerializeField]
        private RatingPlace _place;

        [SerializeField]
        private RatingPlaceDiff _placeDiff;

        [SerializeField]
        private Text _rating;

        [SerializeField]
        private Image _ratingIcon;

        [SerializeField]
        private Text _clanName;

        [SerializeField]
        private RectTransform _infoRect;

        [SerializeField]
        private RectTransform _emblemContainer;

        [SerializeField]
        private ClanEmblemView _emblemPrefab;

        /// <summary>
        /// Icon used when the entry's RatingCategory is nonzero.
        /// </summary>
        [SerializeField]
        private Sprite _ratingSprite;

        /// <summary>
        /// Icon used when the entry's RatingCategory is 0.
        /// </summary>
        [SerializeField]
        private Sprite _clanWarSprite;
        
        public void OnClick()
        {
            // The tooltip is attached to the enclosing GuiBase and placed at the info rect's world
            // position.
            CharacterTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), _infoRect.position);
            tooltip.Init(CharacterTooltipContext.CreateForClanInfo(Data.Ext.Clan.Name, Data.Ext.Clan.Id, OnBackToRating));
        }

        /// <summary>
        /// Back action passed to the tooltip: it shows the rating dialog again and restores its
        /// saved state.
        /// </summary>
        private void OnBackToRating()
        {
            RatingAndFriendsDialog ratingDialog = Main.Instance.GuiManager.ShowDialog<RatingAndFriendsDialog>();
            ratingDialog.RestoreLastState();
        }

        public override RatingTopEntry<RatingTopClanContainer.Extension> Data { get; protected set; }

        public override void Init(RatingTopEntry<RatingTopClanContainer.Extension> data)
        {
            Data = data;
            _place.Init(Data.Place);
            _placeDiff.Init(Data.Ext.PositionDelta);
            _clanName.text = Data.Ext.Clan.Name;
            _rating.text = StringUtils.FormatInt(Data.GetRating());
            _ratingIcon.sprite = Data.Ext.RatingCategory == 0 ? _clanWarSprite : _ratingSprite;
            // The two category sprites may differ in size, so the image is resized to whichever
            // one was chosen.
            _ratingIcon.SetNativeSize();
            SetEmblem(Data.Ext.Clan.Emblem);
        }

        /// <summary>
        /// Every call adds one more emblem instance under the container, and ClearEmblem removes
        /// all of them.
        /// </summary>
        private void SetEmblem(ClanInfo.Types.ClanEmblem clanStandard)
        {
            ClanEmblemView emblem = Instantiate(_emblemPrefab);
            emblem.Init(clanStandard, "#FFFFFF");
            emblem.transform.SetParent(_emblemContainer, false);
        }
        
        public override void Clear()
        {
            _place.Init(0);
            _placeDiff.Init(0);
            _rating.text = string.Empty;
            _clanName.text = string.Empty;
            ClearEmblem();
        }

        private void ClearEmblem()
        {
            // Each child is detached before Destroy because Unity destroys objects only at the end
            // of the frame. Otherwise childCount would never fall and the loop would not end.
            while (_emblemContainer.childCount > 0) {
                Transform child = _emblemContainer.GetChild(0);
                child.SetParent(null);
                Destroy(child.gameObject);
            }
        }
    }
}
