/*
 * Creates rating page tabs for global, clan, tourney and clan war ratings, plus coop invite and
 * active coop tabs.
 */
namespace Sh.UnityUI
{
	public interface IRatingPageControlTabFactory
	{
		RatingPageControlTab CreateGlobalTab();

		RatingPageControlTab CreateClanTab();

		RatingPageControlTab CreateTourneyTab();

		RatingPageControlTab CreateClanWarTab();

		RatingPageControlTab CreateCoopInvite();

		RatingPageControlTab createActiveCoop();
	}
}
