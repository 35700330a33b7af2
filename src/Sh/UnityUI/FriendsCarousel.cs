/*
 * Carousel of social friends that links each restored item back to this carousel, reports a
 * friend's 1-based place in the data list, and passes send clicks to the friends page.
 */
using Sh.ServerInteraction;
using UnityEngine;

namespace Sh.UnityUI
{
	public class FriendsCarousel : BaseCarousel<FindFriendsResponse.Types.SocialFriend, FriendsCarouselItem>
	{
		[SerializeField] FriendsPage friendsPage;
		
		protected override void PrepareRestoredElement(CarouselItem<FindFriendsResponse.Types.SocialFriend> element)
		{
			FriendsCarouselItem item = (FriendsCarouselItem)element; 
			item.friendsCarousel = this;
			element.gameObject.SetActive(true);
		}


		public int GetPlace(FindFriendsResponse.Types.SocialFriend topEntry)
		{
			// A friend who is not in the list gives 0.
			return GetDataList().IndexOf(topEntry) + 1;
		}
		
		public void OnSendClick(FindFriendsResponse.Types.SocialFriend data)
		{
			friendsPage.OnSendClick(data);
		}
	}
}
