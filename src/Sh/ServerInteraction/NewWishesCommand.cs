
/*
 * Adds wishes from a server response to the session, but only when the normal-location check
 * passes.
 */
namespace Sh.ServerInteraction
{
	public static class NewWishesCommand
	{
		public static void Process(BaseResponse response)
		{
			NewWishesResponse newWishesResponse = response.GetExtension(NewWishesResponse.Cmd);

			if(Game.IsOurNormalLocation())
				Main.Instance.Session.Wishes.AddWishes(newWishesResponse.WishEntriesList);
		}
	}
}
