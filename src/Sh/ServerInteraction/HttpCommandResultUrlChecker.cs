/*
 * Detects when a request ended at a different URL than it started at, and reports this to
 * Statistics and ErrorHandler. Call Started first, RetryPrepared before each retry,
 * CheckUrlAndSendMetricsIfNeeded after each response, and ShouldRetry to decide whether to try
 * again. Settings entries beginning with "!" name result URLs to treat as unchanged. Other entries
 * name known redirects that do not trigger the one-time error report. Create always returns the
 * enabled checker.
 */
using System.Linq;
using Sh.Utils.Log;

namespace Sh.ServerInteraction
{
public abstract class HttpCommandResultUrlChecker
{
	private class EnabledUrlChecker : HttpCommandResultUrlChecker
	{
		private const int MaxRetriesCount = 2;

		/// <summary>
		/// Static, so the detailed error is reported at most once across all instances.
		/// </summary>
		private static bool _oneReportSent;

		private string _url;

		private int _retriesCount;

		public override void Started(string url)
		{
			_url = url;
		}

		public override void RetryPrepared()
		{
			_retriesCount++;
		}

		public override void CheckUrlAndSendMetricsIfNeeded(string resultUrl, out bool urlChanged)
		{
			urlChanged = _url != resultUrl;
			// For example, the entry "!abc" cancels the change whenever the result URL contains
			// "abc", ignoring case.
			if (urlChanged && GameSettings.CompromisedHttpUrlsCollection.Any((string urlInSettings) => urlInSettings.StartsWith("!") && resultUrl.ToLower().Contains(urlInSettings.ToLower().Substring(1))))
			{
				urlChanged = false;
			}
			if (!urlChanged)
			{
				// An unchanged URL after at least one retry counts as recovery.
				if (_retriesCount > 0)
				{
					Statistics.ClientError(Statistics.ClientErrorType.SuccessAfterHttpRequestUrlChanged);
				}
				return;
			}
			bool isKnownRedirect = GameSettings.CompromisedHttpUrlsCollection.Any((string urlInSettings) => !urlInSettings.StartsWith("!") && resultUrl.ToLower().Contains(urlInSettings.ToLower()));
			if (!_oneReportSent && !isKnownRedirect)
			{
				ErrorHandler.LogError("Request url changed", Statistics.ClientErrorType.HttpRequestUrlChanged, string.Format("Request url changed to '{0}'", resultUrl));
				_oneReportSent = true;
			}
			// Only a change on the first attempt is counted, so retries that still redirect do not
			// add to the count.
			if (_retriesCount == 0)
			{
				Statistics.ClientError(Statistics.ClientErrorType.HttpRequestUrlChanged);
			}
		}

		public override bool ShouldRetry()
		{
			// The count starts at 0, so this allows two retries: it is true at 0 and 1 and false
			// from 2.
			return _retriesCount < 2;
		}
	}

	public abstract void Started(string url);

	public abstract void RetryPrepared();

	public abstract void CheckUrlAndSendMetricsIfNeeded(string resultUrl, out bool urlChanged);

	public abstract bool ShouldRetry();

	protected HttpCommandResultUrlChecker()
	{
	}

	public static HttpCommandResultUrlChecker Create()
	{
		return new EnabledUrlChecker();
	}
}
}
