/*
 * Shows one feed post as a carousel item. Refresh stores the item, finds its owner in the state's
 * character list and then fills the highlight, small photo, nick, date, message, likes and
 * comments, each through its own helper. The item and owner are kept in _carouselItem and
 * _character, which the message helper, the photo name property and the likes click all read, so
 * these reflect whatever the last Refresh set. GetCharacterInfos throws until the state has built
 * its characters, so Refresh needs the state loaded first.
 */
using System.Collections.Generic;
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;
using Sh.Settings;
using static Sh.Settings.FakeWallpost.Types;
using Sh.UI;

namespace Sh.UnityUI
{
    /// <summary>
    /// Carousel item showing one wallpost with its author, date, message, likes and comments.
    /// </summary>
    public class FakeSocialWallpost : FakeSocialCarouselItemContent
    {
        /// <summary>
        /// Enabled only for posts flagged as new, so it marks unread posts.
        /// </summary>
        [SerializeField] private Image _background;
        [SerializeField] private Image _photo;
        [SerializeField] GameObject _throbber;
        [SerializeField] private Text _nick;
        [SerializeField] private Text _date;
        [SerializeField] private Text _message;
        [SerializeField] private Text _likesCount;
        [SerializeField] private RectTransform _likes;
        [SerializeField] private RectTransform _wallpostsComments;
        [SerializeField] private RectTransform _commentsContainer;
        [SerializeField] private FakeWallpostComment _commentPrefab;
        [SerializeField] private Image _separatorPrefab;
        /// <summary>
        /// The post's owner, matched by id against the state's characters; it supplies the nick,
        /// the status text and the default small photo.
        /// </summary>
        private SocialCharacter _character;
        private IFakeSocialCarouselItem _carouselItem;

        public override FakeSocialCarousel.SocialCarouselItemType GetItemType()
        {
            return FakeSocialCarousel.SocialCarouselItemType.Wallpost;
        }

        private void RefreshComments(List<WallpostComment> comments)
        {
            UIUtils.DestroyChildren(_commentsContainer);
            // With no comments the section is hidden and the loop below creates nothing.
            _wallpostsComments.gameObject.SetActive(comments.Count>0);
            for (int i = 0; i < comments.Count; i++)
            {
                WallpostComment comment = comments[i];
                // Passing false keeps the prefab's local layout under the container instead of its
                // world position.
                FakeWallpostComment commentView = Instantiate(_commentPrefab, _commentsContainer, false);
                commentView.Init(comment);
                
                // Separators go only between comments, so n comments get n - 1 separators.
                if (i < comments.Count - 1)
                {
                    //separator;
                    Image newSeparator = Instantiate(_separatorPrefab, _commentsContainer, false);
                    // Each separator copy is switched on here, so it shows even when the prefab
                    // object itself is inactive.
                    newSeparator.gameObject.SetActive(true);
                }
            }
        }

        private void RefreshLikesCount(List<int> wallpostLikes)
        {
            // The likes block is hidden when there are no likes.
            _likes.gameObject.SetActive(wallpostLikes.Count > 0);
            _likesCount.text = StringUtils.FormatInt(wallpostLikes.Count);
        }

        private void ShowMessageByType(FakeWallpost wallpost)
        {
            // Simple text posts use their own localization key; photo and status changes use fixed
            // keys.
            switch (wallpost.Type)
            {
                case WallpostType.SIMPLE_TEXT_WALLPOST:
                    SimpleTextFakeWallpost textWallpost =wallpost.GetExtension<SimpleTextFakeWallpost>(SimpleTextFakeWallpost.Ext);
                    string messageId = textWallpost.Text;
                    // Unit names from the server entry are passed as format arguments to the
                    // localized text.
                    if (_carouselItem.GetAdditionalText() != null)
                    {
                        _message.text = Localization.Get(messageId, _carouselItem.GetAdditionalText());
                    }
                    else
                        _message.text = Localization.Get(messageId);
                    break;
                case WallpostType.CHANGE_PHOTO_WALLPOST:
                    _message.text = Localization.Get("LID.FakeSocialNetwork.ChangePhotoPost");
                    break;
                case WallpostType.CHANGE_STATUS_WALLPOST:
                    // This shows the character's current status, not the one set by this post.
                    _message.text = Localization.Get("LID.FakeSocialNetwork.ChangeStatusPost")+"\n"+ Localization.Get(_character.CurrentStatus);
                    break;
                default:
                    // Any type not handled above throws.
                    throw new ArgumentOutOfRangeException();
            }
            
        }

        public override void Refresh(IFakeSocialCarouselItem carouselItem)
        {
            _carouselItem = carouselItem;
            // _character must be set before the photo and the message, since both read it.
            _character = FakeSocialNetworkState.GetCharacterInfos().Find(item=>item.Id==carouselItem.GetWallpostDescription().OwnerId);
            _background.enabled = carouselItem.IsNew();
            
            RawIconLoader iconLoader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
            _photo.gameObject.SetActive(false);
            // The photo stays hidden until the loader calls back, which then shows it and hides
            // the throbber; unlike the profile view, no native size is applied.
            iconLoader.Load(_photo, () =>
            {
                _photo.gameObject.SetActive(true);
                _throbber.SetActive(false);
            }, CharacterSmallPhoto);

            _nick.text = Localization.Get(_character.ShortName);
            // The date comes from the item's create time, which for state posts is the server
            // entry time plus the post's delay.
            _date.text = DateUtils.GetDate(carouselItem.GetCreateTime());
            ShowMessageByType(carouselItem.GetWallpostDescription());
            RefreshLikesCount(carouselItem.GetLikes());
            RefreshComments(carouselItem.GetComments());
        }

        private string CharacterSmallPhoto
        {
            get
            {
                // A photo-change post shows the photo it set, not the character's current one.
                if (_carouselItem.GetWallpostDescription().Type == WallpostType.CHANGE_PHOTO_WALLPOST)
                {
                    // The same naming rule as the character's small photo applies, so a post
                    // setting photo "bob" shows "bobSmall".
                    return _carouselItem.GetWallpostDescription().GetExtension<ChangePhotoFakeWallpost>(ChangePhotoFakeWallpost.Ext).Photo+"Small";
                }
                return _character.SmallPhoto;
            }
        }

        public void OnLikesClicked()
        {
            // Nothing happens before the first Refresh, since there is no item yet.
            if (_carouselItem != null)
            {
                // The tooltip opens at the likes count's position under the enclosing GuiBase and
                // then receives the ids of the characters who liked the post.
                FakeSocialLikesTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<FakeSocialLikesTooltip>(GetComponentInParent<GuiBase>(), _likesCount.transform.position);
                tooltip.Init(_carouselItem.GetLikes());
            }
        }
    }
}
