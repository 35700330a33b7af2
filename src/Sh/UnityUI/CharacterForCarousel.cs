/*
 * Wraps a SocialCharacter so it can sit in a FakeSocialCarousel next to wallposts;
 * FakeSocialNetworkView puts one at the head of a character's page. Only GetGameObjectName,
 * GetItemType and GetCharacter return values. Every other interface member throws
 * NotSupportedException, so carousel code must branch on the CharacterInfo item type before asking
 * this item for wallpost data.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.UnityUI
{
    public class CharacterForCarousel : IFakeSocialCarouselItem
    {
        internal SocialCharacter _character;
    
        public CharacterForCarousel(SocialCharacter character)
        {
            _character = character;
        }
    
        public string GetGameObjectName()
        {
            // The name carries the character id, e.g. id 5 gives "CharacterForCarousel5".
            return string.Format("CharacterForCarousel{0}", _character.Id);
        }

        public int GetId()
        {
            throw new NotSupportedException();
        }

        public FakeWallpost GetWallpostDescription()
        {
            throw new NotSupportedException();
        }

        public int GetCreateTime()
        {
            throw new NotSupportedException();
        }

        public List<int> GetLikes()
        {
            throw new NotSupportedException();
        }

        public List<WallpostComment> GetComments()
        {
            throw new NotSupportedException();
        }

        public FakeSocialCarousel.SocialCarouselItemType GetItemType()
        {
            return FakeSocialCarousel.SocialCarouselItemType.CharacterInfo;
        }

        public bool IsNew()
        {
            throw new NotSupportedException();
        }

        public object[] GetAdditionalText()
        {
            throw new NotSupportedException();
        }

        public SocialCharacter GetCharacter()
        {
            return _character;
        }
    }
}
