/*
 * Names two rating pages: TopRating is 0 and the default value, and FriendsRating is 1.
 */
using JetBrains.Annotations;

namespace Sh.UnityUI
{
	public enum RatingPageType
	{
		TopRating,
		FriendsRating
	}
}
