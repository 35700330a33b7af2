/*
 * Holds one wall post's state for the social carousel and exposes it through getters. The carousel
 * reads the item type to treat it as a wallpost. The owning character is looked up from the social
 * network state using the description's owner id.
 */
using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI
{
    public class Wallpost : IFakeSocialCarouselItem
    {
        internal int _id;
        internal FakeWallpost _wallpostDescription;
        internal int _createTime;
        internal List<int> _likes;
        internal List<WallpostComment> _comments;
        internal bool _isNew;
        internal int _delay;
        internal string[] _additionalText;

        public Wallpost()
        {
        }

        public string GetGameObjectName()
        {
            // The name comes from the id, so id 7 gives "Wallpost7" and two posts with the same id
            // share a name.
            return string.Format("Wallpost{0}", _id);
        }

        public int GetId()
        {
            return _id;
        }

        public FakeWallpost GetWallpostDescription()
        {
            return _wallpostDescription;
        }

        public int GetCreateTime()
        {
            return _createTime;
        }

        public List<int> GetLikes()
        {
            // This returns the stored list itself, so a caller that edits it changes this post's
            // likes.
            return _likes;
        }

        public List<WallpostComment> GetComments()
        {
            return _comments;
        }

        public FakeSocialCarousel.SocialCarouselItemType GetItemType()
        {
            return FakeSocialCarousel.SocialCarouselItemType.Wallpost;
        }

        public bool IsNew()
        {
            return _isNew;
        }

        public object[] GetAdditionalText()
        {
            // The string array is returned as object[] through array covariance, so writing a
            // non-string element into it throws ArrayTypeMismatchException.
            return _additionalText;
        }

        /// <summary>
        /// The character whose wall holds the post; null when no character has its owner id.
        /// </summary>
        public SocialCharacter GetCharacter()
        {
            // Find returns the first character whose id matches.
            return FakeSocialNetworkState.GetCharacterInfos().Find(character => character.Id == _wallpostDescription.OwnerId);
        }
    }
}
