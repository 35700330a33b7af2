// Stand-in for the Facebook SDK (a sign-in service): it initialises; a log-in signs in the plain user of its settings
// (FB.UserId, its names and its friends who play the game) with a token of the permissions asked, and a log-out signs it out.
// The graph calls the game makes (the user's fields, a page of the user's friends) are answered from those settings; any other
// call, and any call while no one is signed in, answers an error; an app request (its dialog never shown) answers cancelled.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public enum HttpMethod { GET, POST, DELETE }

	public static class FB
	{
		private const string NotLoggedIn = "Not logged in";

		// The user a log-in signs in, and the user's friends who play the game (the other players whose
		// game this account's friends linked; see the game server stand-in's OtherPlayersFacebook).
		public const string UserId = "100001";
		public const string UserFirstName = "Facebook";
		public const string UserLastName = "Player";
		public static readonly string[] FriendIds = { "100011", "100012" };

		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
		{
			IsInitialized = true;
			if (onInitComplete != null) onInitComplete();
		}

		public static void ActivateApp() { }

		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			LogIn(permissions, callback);
		}

		public static void LogInWithPublishPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			LogIn(permissions, callback);
		}

		// The user grants what is asked, beside what the token held.
		private static void LogIn(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			IEnumerable<string> held = IsLoggedIn ? AccessToken.CurrentAccessToken.Permissions : new string[0];
			AccessToken.CurrentAccessToken = new AccessToken(held.Union(permissions ?? new string[0]).ToList());
			if (callback != null) callback(new ResultStandIn(null, false, new Dictionary<string, object>()));
		}

		public static void LogOut()
		{
			AccessToken.CurrentAccessToken = null;
		}

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
		{
			if (callback != null) callback(Graph(query, method));
		}

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, WWWForm formData)
		{
			if (callback != null) callback(Graph(query, method));
		}

		/// <summary>
		/// The graph's answer to "me" (the user's fields asked) and "me/friends" (a page of the user's
		/// friends, by limit and offset, with the fields asked).
		/// </summary>
		private static ResultStandIn Graph(string query, HttpMethod method)
		{
			if (!IsLoggedIn)
			{
				return new ResultStandIn(NotLoggedIn, false, null);
			}
			string[] pathAndQuery = query.Split('?');
			string path = pathAndQuery[0].Trim('/');
			Dictionary<string, string> values = (pathAndQuery.Length > 1 ? pathAndQuery[1] : string.Empty).Split('&')
				.Select(pair => pair.Split('=')).Where(pair => pair.Length == 2).ToDictionary(pair => pair[0], pair => Uri.UnescapeDataString(pair[1]));
			string[] fields = values.ContainsKey("fields") ? values["fields"].Split(',') : new[] { "id" };
			if (method == HttpMethod.GET && path == "me")
			{
				return new ResultStandIn(null, false, Fields(fields, new Dictionary<string, object>
				{
					{ "id", UserId }, { "first_name", UserFirstName }, { "last_name", UserLastName },
				}));
			}
			if (method == HttpMethod.GET && path == "me/friends")
			{
				int limit = values.ContainsKey("limit") ? int.Parse(values["limit"]) : FriendIds.Length;
				int offset = values.ContainsKey("offset") ? int.Parse(values["offset"]) : 0;
				return new ResultStandIn(null, false, new Dictionary<string, object>
				{
					{ "data", FriendIds.Skip(offset).Take(limit).Select(id => (object) Fields(fields, new Dictionary<string, object> { { "id", id }, { "installed", true } })).ToList() },
				});
			}
			return new ResultStandIn("Unsupported graph call: " + method + " " + query, false, null);
		}

		private static Dictionary<string, object> Fields(string[] asked, Dictionary<string, object> all)
		{
			return all.Where(field => asked.Contains(field.Key)).ToDictionary(field => field.Key, field => field.Value);
		}

		public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null,
			int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
		{
			if (callback != null) callback(new ResultStandIn(null, true, new Dictionary<string, object>()));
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
		public AccessToken(IEnumerable<string> permissions)
		{
			Permissions = permissions;
		}

		// The signed-in user's token; null while no one is signed in.
		public static AccessToken CurrentAccessToken { get; internal set; }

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

	// Every answer of the stand-in: an error, a cancel, or the values answered (and their JSON text).
	internal class ResultStandIn : IGraphResult, ILoginResult, IAppRequestResult
	{
		public ResultStandIn(string error, bool cancelled, Dictionary<string, object> values)
		{
			Error = error;
			Cancelled = cancelled;
			ResultDictionary = values ?? new Dictionary<string, object>();
			RawResult = values != null ? System.Text.Json.JsonSerializer.Serialize(values) : string.Empty;
			AccessToken = error == null && !cancelled ? AccessToken.CurrentAccessToken : null;
		}

		public string Error { get; private set; }
		public IDictionary<string, object> ResultDictionary { get; private set; }
		public string RawResult { get; private set; }
		public bool Cancelled { get; private set; }
		public Texture2D Texture { get { return null; } }
		public AccessToken AccessToken { get; private set; }

		public override string ToString() { return Cancelled ? "cancelled" : Error != null ? "error: " + Error : RawResult; }
	}
}
