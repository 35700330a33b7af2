/*
 * Describes one entry of a social carousel, exposing its post content, character, likes, comments,
 * timing and new-state so the carousel can render items without knowing their concrete type.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.UnityUI
{
    public interface IFakeSocialCarouselItem
    {
        string GetGameObjectName();

        int GetId();

        FakeWallpost GetWallpostDescription();

        int GetCreateTime();

        List<int> GetLikes();

        List<WallpostComment> GetComments();

        FakeSocialCarousel.SocialCarouselItemType GetItemType();

        bool IsNew();

        object[] GetAdditionalText();

        SocialCharacter GetCharacter();
    }
}
