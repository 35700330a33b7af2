/*
 * Read-only data for a top award news message: a read flag with its shared data key, texts,
 * rewards, images and two integer timing values.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.UnityUI.Dialogs.News.TopAwards
{
	public interface ITopAwardNewsDataProvider
	{
		bool MessageWasRead { get; }
		string WasReadSharedDataKey { get; }
		string LocalizedHeader { get; }
		string LocalizedText { get; }
		IList<Reward> Rewards { get; }
		string NpcImage { get; }
		int ExpireNotificationTime { get; }
		string MessageBackPicture { get; }
		int ApplyRewardsTime { get; }
		bool HasAdvancedRewards { get; }
		string Image { get; }
	}
}
