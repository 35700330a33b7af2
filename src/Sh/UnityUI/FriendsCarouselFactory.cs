/*
 * Creates friend list carousel items for social friend data. Create returns a fresh clone of the
 * prefab held since construction, one per call.
 */
using Sh.ServerInteraction;
using UnityEngine;

namespace Sh.UnityUI
{
    public class FriendsCarouselFactory : ICarouselFactory<FindFriendsResponse.Types.SocialFriend>
    {
        private readonly FriendsCarouselItem _prefab;

        public FriendsCarouselFactory(FriendsCarouselItem ratingPrefab)
        {
            _prefab = ratingPrefab;
        }

        public virtual ICarouselItem<FindFriendsResponse.Types.SocialFriend> Create()
        {
            return GameObject.Instantiate(_prefab);
        }
    }
}
