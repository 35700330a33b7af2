/*
 * Fills the likes tooltip with one avatar per liking character id, resolving each id against
 * FakeSocialNetworkState's current characters.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI
{
    public class FakeSocialLikesTooltip : BaseTooltip
    {
        [SerializeField] RectTransform _likesList;
        [SerializeField] FakeSocialLikeAvatar _likeAvatarPrefab;
    
        public void Init(List<int> wallpostLikes)
        {
            foreach (int characterId in wallpostLikes)
            {
                // A repeated id in the list yields a repeated avatar, and avatars follow the list
                // order.
                SocialCharacter character = FakeSocialNetworkState.GetCharacterInfos().Find(item => item.Id == characterId);
                FakeSocialLikeAvatar avatar = Instantiate(_likeAvatarPrefab, _likesList, false);
                avatar.Init(character);
            }
        }
    }
}
