/*
 * After a request error whose text contains "destination host", rewrites request URLs by replacing
 * a matching prefix with a substitute from GameSettings.DnsToIpSubstitutionDictionary. Once armed,
 * the substitution stays on for the life of the instance and applies to every URL passed to
 * GetUrl. Both the switch and any later success are reported to Statistics.
 */
using System.Collections.Generic;
using System.Text;
using Sh.Utils.Log;

namespace Sh.ServerInteraction
{
public class HttpCommandDnsHack
{
	private bool _dnsHackApplied;

	public string GetUrl(StringBuilder result)
	{
		return (!_dnsHackApplied) ? result.ToString() : ApplyDnsHack(result.ToString());
	}

	public void SuccessResponse()
	{
		if (_dnsHackApplied)
		{
			Statistics.ClientError(Statistics.ClientErrorType.SuccessAfterSwitchToIp);
		}
	}

	public bool IsApplied()
	{
		return _dnsHackApplied;
	}

	public bool ArmHackIfNeeded(string url, string error)
	{
		// Arming happens at most once. It is skipped when no error was given or the error text
		// lacks the phrase, which is matched case-insensitively.
		if (_dnsHackApplied || string.IsNullOrEmpty(error) || !error.ToLower().Contains("destination host"))
		{
			return false;
		}
		if (IsDnsHackAppliable(url))
		{
			_dnsHackApplied = true;
			Logger.Warning("HttpCommandDnsHack : switching domain name to ip. New value: " + ApplyDnsHack(url));
			Statistics.ClientError(Statistics.ClientErrorType.SwitchToIp);
			return true;
		}
		Logger.Warning("HttpCommandDnsHack : cannot find ip for domain " + url);
		return false;
	}

	private static string ApplyDnsHack(string targetUrl)
	{
		foreach (KeyValuePair<string, string> item in GameSettings.DnsToIpSubstitutionDictionary)
		{
			// The URL is lowercased but the key is not, so only lowercase keys can match. The
			// first match in enumeration order wins, and the rest of the URL keeps its original
			// case.
			if (targetUrl.ToLower().StartsWith(item.Key))
			{
				return item.Value + targetUrl.Substring(item.Key.Length);
			}
		}
		return targetUrl;
	}

	private static bool IsDnsHackAppliable(string targetUrl)
	{
		return ApplyDnsHack(targetUrl) != targetUrl;
	}
}
}
