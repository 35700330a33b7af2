/*
 * Tracks the game server URL, the list of node URLs to fail over through, and the resources URL
 * together with the manifest last downloaded for it. Every server URL change is saved through
 * SharedData.Common, so the next start reuses it, and also marks client version info for reload.
 * On construction the saved URL is used, or the first default if none is saved. ChangeNode
 * replaces the node list, SelectNextServerUrl steps through it in order, and ResetServerUrlOnError
 * falls back to the defaults.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ServerInteraction
{
public class GameUrls
{
	/// <summary>
	/// Key under which the last server URL is saved; the calls below spell out the same string
	/// directly.
	/// </summary>
	private const string LastServerUrlKey = "GameUrls.LastServerUrlKey";

	private readonly ReadOnlyCollection<string> _defaultUrls;

	private string _downloadedResourcesManifestVersion;

	private string _downloadedResourcesManifestUrl;

	/// <summary>
	/// The current failover list; the next URL is chosen by the position of ServerUrl within it.
	/// </summary>
	private readonly List<string> _allCurrentServerNodeUrls;

	public string ServerUrl { get; private set; }

	public string ResourcesUrl { get; private set; }

	public GameUrls()
	{
		_defaultUrls = new List<string> { "http://game1.gameserver.example", "http://proxy1.gameserver.example" }.AsReadOnly();
		_allCurrentServerNodeUrls = new List<string>();
		LoadDefaultServerUrl();
		ResourcesUrl = GetBuildVersionedResourcesUrl("http://static.gameserver.example/resources/");
	}

	private void LoadDefaultServerUrl()
	{
		Logger.Log("GameUrls.LoadDefaultServerUrl");
		string serverUrl = SharedData.Common.LoadString("GameUrls.LastServerUrlKey", string.Empty);
		// The node list is reset to the defaults even when the saved URL came from another list.
		// In that case IndexOf finds nothing, and SelectNextServerUrl starts again at the first
		// default.
		serverUrl = (string.IsNullOrEmpty(serverUrl) ? _defaultUrls[0] : serverUrl);
		SetServerUrl(serverUrl, _defaultUrls, "LoadDefaultServerUrl");
	}

	public bool ShouldReloadResourcesManifest()
	{
		// Compares only the URL, not the version: this is true when no manifest has been recorded
		// or it came from a different resources URL.
		return string.IsNullOrEmpty(_downloadedResourcesManifestUrl) || _downloadedResourcesManifestUrl != ResourcesUrl;
	}

	public void LogResourceVersions()
	{
		Logger.Log("CurrentResources: " + ((!string.IsNullOrEmpty(_downloadedResourcesManifestUrl)) ? _downloadedResourcesManifestUrl : "null") + " " + ((!string.IsNullOrEmpty(_downloadedResourcesManifestVersion)) ? _downloadedResourcesManifestVersion : "null"));
	}

	public void ResourcesManifestLoaded(string url, string version)
	{
		_downloadedResourcesManifestVersion = version;
		_downloadedResourcesManifestUrl = url;
	}

	public void ForceShouldReloadManifest()
	{
		_downloadedResourcesManifestVersion = null;
		_downloadedResourcesManifestUrl = null;
	}

	public void ChangeNode(IList<string> nodeUrls)
	{
		// The first entry becomes the current server, so the list must have at least one element.
		SetServerUrl(nodeUrls[0], nodeUrls, "change node");
	}

	private void SetServerUrl(string newUrl, IEnumerable<string> allUrls, string reason)
	{
		// The list is cleared before copying, which is why SelectNextServerUrl passes a copy of
		// this same list rather than the list itself.
		_allCurrentServerNodeUrls.Clear();
		_allCurrentServerNodeUrls.AddRange(allUrls);
		ServerUrl = newUrl;
		SharedData.Common.SaveString("GameUrls.LastServerUrlKey", newUrl);
		ClientVersionCommand.SetShouldReload();
		Logger.LogFormat("Server url changed to '{0}' caused by '{1}'", ServerUrl, reason);
	}

	public void SetResourcesUrl(string url)
	{
		ResourcesUrl = url;
		Logger.LogFormat("Resources url changed to '{0}'", ResourcesUrl);
	}

	public static string GetBuildVersionedResourcesUrl(string baseUrl)
	{
		// A base B and build version V give B + V + "/".
		return baseUrl + BuildVersion.Version + "/";
	}

	public void ResetServerUrlOnError()
	{
		SharedData.Common.Delete("GameUrls.LastServerUrlKey");
		LoadDefaultServerUrl();
	}

	public bool CanSelectNextServerUrl()
	{
		int currentIndex = _allCurrentServerNodeUrls.IndexOf(ServerUrl);
		Logger.LogFormat("GameUrls.CanSelectNextServerUrl current is {0} found index is {1} of {2}", ServerUrl, currentIndex, _allCurrentServerNodeUrls.Count);
		// With two nodes and the current one at index 0, 1 < 2 is true. At index 1, 2 < 2 is
		// false. If the current URL is not found, -1 + 1 = 0, which is true.
		return currentIndex + 1 < _allCurrentServerNodeUrls.Count;
	}

	public void SelectNextServerUrl()
	{
		int currentIndex = _allCurrentServerNodeUrls.IndexOf(ServerUrl);
		Logger.LogFormat("GameUrls.SelectNextServerUrl current is {0} found index is {1} of {2}", ServerUrl, currentIndex, _allCurrentServerNodeUrls.Count);
		// An unknown current URL gives -1 + 1 = 0, so selection restarts at the first node.
		int nextIndex = Mathf.Max(0, currentIndex + 1);
		if (nextIndex < _allCurrentServerNodeUrls.Count)
		{
			SetServerUrl(_allCurrentServerNodeUrls[nextIndex], new List<string>(_allCurrentServerNodeUrls), "SelectNextServerUrl");
		}
		else
		{
			Logger.Error("GameUrls.SelectNextServerUrl no next url");
		}
	}
}
}
