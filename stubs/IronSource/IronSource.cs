// Stand-in for the IronSource ads SDK (an ad service): it takes the user id and the start call and never has an ad to show, so its ad events never come.
using System;

public class IronSource
{
	private static readonly IronSource agent = new IronSource();

	public static IronSource Agent { get { return agent; } }

	public void setUserId(string userId) { }

	public void init(string appKey, params string[] adUnits) { }

	public bool isRewardedVideoAvailable() { return false; }

	public bool isRewardedVideoPlacementCapped(string placementName) { return false; }

	public void showRewardedVideo(string placementName) { }
}

public static class IronSourceAdUnits
{
	public const string REWARDED_VIDEO = "rewardedvideo";
}

public static class IronSourceEvents
{
	public static event Action onRewardedVideoAdOpenedEvent;
	public static event Action<bool> onRewardedVideoAvailabilityChangedEvent;
	public static event Action onRewardedVideoAdRewardedEvent;
	public static event Action onRewardedVideoAdClosedEvent;
}
