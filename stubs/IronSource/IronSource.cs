// Stand-in for the IronSource ads SDK (an ad service): once started it has a rewarded video for every placement, never capped.
// Showing one plays it for VideoSeconds (nothing drawn), during which the game gets no frames, as an app under a full-screen ad;
// meanwhile the ad service's server calls the game's server back (its reward callback, at the game's server url) with the user
// and the placement watched, and then the video's events come: opened, rewarded, closed.
using System;
using System.Net.Http;
using System.Threading;

public class IronSource
{
	public const int VideoSeconds = 15;

	// The game server's path for the ad service's reward callback: ?userId=<user>&placement=<placement>.
	public const string RewardCallbackPath = "/ads/rewarded";

	private static readonly IronSource agent = new IronSource();

	private string _userId;
	private bool _started;

	public static IronSource Agent { get { return agent; } }

	public void setUserId(string userId) { _userId = userId; }

	public void init(string appKey, params string[] adUnits) { _started = true; }

	public bool isRewardedVideoAvailable() { return _started; }

	public bool isRewardedVideoPlacementCapped(string placementName) { return false; }

	public void showRewardedVideo(string placementName)
	{
		if (!_started)
		{
			return;
		}
		IronSourceEvents.VideoOpened();
		Thread.Sleep(VideoSeconds * 1000);
		using (var client = new HttpClient())
		{
			client.GetAsync(Sh.GameSettings.GameUrls.ServerUrl + RewardCallbackPath + "?userId=" + Uri.EscapeDataString(_userId)
				+ "&placement=" + Uri.EscapeDataString(placementName)).Wait();
		}
		IronSourceEvents.VideoWatched();
	}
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

	internal static void VideoOpened()
	{
		onRewardedVideoAdOpenedEvent?.Invoke();
	}

	// The video watched to its end: rewarded, then closed.
	internal static void VideoWatched()
	{
		onRewardedVideoAdRewardedEvent?.Invoke();
		onRewardedVideoAdClosedEvent?.Invoke();
	}
}
