/*
 * Three preset timeout policies that combine a no-progress check and a total-duration check. Both
 * limits come from GameSettings in seconds and are compared with GameTime.MillisecondsFromStart in
 * milliseconds.
 */
using Sh.Utils.Log;

namespace Sh.ServerInteraction
{
public class HttpCommandTimeoutType
{
	public static readonly HttpCommandTimeoutType NoProgressForShortTime = new HttpCommandTimeoutType(true, false);

	public static readonly HttpCommandTimeoutType NotCompletedInLongTime = new HttpCommandTimeoutType(false, true);

	public static readonly HttpCommandTimeoutType Strict = new HttpCommandTimeoutType(true, true);

	private readonly bool _useProgress;

	private readonly bool _useGlobalTimeout;

	private HttpCommandTimeoutType(bool useProgress, bool useGlobalTimeout)
	{
		_useProgress = useProgress;
		_useGlobalTimeout = useGlobalTimeout;
		// The constructor is private and no preset passes two false flags, so this error is never
		// logged.
		if (!_useProgress && !_useGlobalTimeout)
		{
			Logger.Error("TimeoutType.IsTimeout wrong settings");
		}
	}

	public bool IsTimeout(long lastProgressMilliseconds, long startLoadingMilliseconds)
	{
		// Casting to long before multiplying avoids int overflow. For example, an HttpTimeout of
		// 10 times out once more than 10000 ms pass with no progress.
		if (_useProgress && GameTime.MillisecondsFromStart - lastProgressMilliseconds > (long)GameSettings.HttpTimeout * 1000L)
		{
			return true;
		}
		// Measured from the start of loading, so this fires even while progress keeps arriving.
		if (_useGlobalTimeout && GameTime.MillisecondsFromStart - startLoadingMilliseconds > (long)GameSettings.HttpTimeoutNoResult * 1000L)
		{
			return true;
		}
		return false;
	}
}
}
