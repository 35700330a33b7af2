// Stand-in for the Facebook SDK (a sign-in service): it initialises, is never logged in, answers log-in as cancelled and every request with an error.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public enum HttpMethod { GET, POST, DELETE }

	public static class FB
	{
		private const string NotLoggedIn = "Not logged in: the sign-in service is not available";

		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get { return false; } }

		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
		{
			IsInitialized = true;
			if (onInitComplete != null) onInitComplete();
		}

		public static void ActivateApp() { }

		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			if (callback != null) callback(new ResultStandIn(null, true));
		}

		public static void LogInWithPublishPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			if (callback != null) callback(new ResultStandIn(null, true));
		}

		public static void LogOut() { }

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
		{
			if (callback != null) callback(new ResultStandIn(NotLoggedIn, false));
		}

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, WWWForm formData)
		{
			if (callback != null) callback(new ResultStandIn(NotLoggedIn, false));
		}

		public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null,
			int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
		{
			if (callback != null) callback(new ResultStandIn(NotLoggedIn, true));
		}

		public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null) { }

		public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null) { }

		public static class Mobile
		{
			public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null) { }

			public static void RefreshCurrentAccessToken() { }
		}
	}

	public class AccessToken
	{
		// There is never a session, so there is never a token.
		public static AccessToken CurrentAccessToken { get { return null; } }

		public IEnumerable<string> Permissions { get; private set; }
	}

	public interface IResult
	{
		string Error { get; }
		IDictionary<string, object> ResultDictionary { get; }
		string RawResult { get; }
		bool Cancelled { get; }
	}

	public interface IGraphResult : IResult
	{
		Texture2D Texture { get; }
	}

	public interface ILoginResult : IResult
	{
		AccessToken AccessToken { get; }
	}

	public interface IAppRequestResult : IResult { }

	// Every answer of the stand-in: an error or a cancel, with no data.
	internal class ResultStandIn : IGraphResult, ILoginResult, IAppRequestResult
	{
		public ResultStandIn(string error, bool cancelled)
		{
			Error = error;
			Cancelled = cancelled;
			ResultDictionary = new Dictionary<string, object>();
			RawResult = string.Empty;
		}

		public string Error { get; private set; }
		public IDictionary<string, object> ResultDictionary { get; private set; }
		public string RawResult { get; private set; }
		public bool Cancelled { get; private set; }
		public Texture2D Texture { get { return null; } }
		public AccessToken AccessToken { get { return null; } }

		public override string ToString() { return Cancelled ? "cancelled" : "error: " + Error; }
	}
}
