/*
 * Downloads one URL with UnityWebRequest inside a coroutine run on Main.Instance, sending a POST
 * when body bytes are given and a GET otherwise. It reports progress, the success bytes or a final
 * failure text through the callbacks. Headers, query parameters, gzip and the display type should
 * be set before Start, because each attempt builds its request from them. A failed attempt is
 * disposed, gets a fresh "rnd" parameter, waits GameSettings.HttpReconnectDelay and reruns the
 * main coroutine until the attempt budget runs out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using JetBrains.Annotations;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.Networking;
using Sh.Utils.Log;

namespace Sh.ServerInteraction
{
	public class HttpCommand
	{
		/// <summary>
		/// GetLastResponseCode returns -100 until an attempt succeeds or fails and copies its
		/// response code here.
		/// </summary>
		private long _code = -100;

		private readonly string _url;
		private SortedDictionary<string, string> _requestParameters;
		private Dictionary<string, string> _headers;

		private long _lastProgressMilliseconds;
		private long _startLoadingMilliseconds;

		private bool _silentErrors;
		private Action<string> _onFail;
		private Action<float> _onProgress;
		private Action<byte[]> _onSuccess;

		private int _currentAttempt;
		private readonly int _maxAttemptsCount;

		private UnityWebRequest _request;
		private readonly byte[] _postData;

		private bool _disposed;
		private readonly HttpCommandTimeoutType _timeoutType;
		private DisconnectionDisplayType _disconnectDisplayType;

		private readonly HttpCommandDnsHack _dnsHacker = new HttpCommandDnsHack();
		private readonly HttpCommandResultUrlChecker _urlChecker = HttpCommandResultUrlChecker.Create();

		private bool _acceptGzip;

		public HttpCommand(string url, Action<byte[]> onSuccess, Action<float> onProgress, Action<string> onFail, int maxAttemptsCount, HttpCommandTimeoutType timeoutType)
		{
			_url = url;
			_onFail = onFail;
			_onProgress = onProgress;
			_onSuccess = onSuccess;
			_maxAttemptsCount = maxAttemptsCount;
			_timeoutType = timeoutType;
		}

		public HttpCommand(string url, Action<byte[]> onSuccess, Action<float> onProgress, Action<string> onFail, int maxAttemptsCount, byte[] postData, HttpCommandTimeoutType timeoutType) : this(url, onSuccess, onProgress, onFail, maxAttemptsCount, timeoutType)
		{
			_postData = postData;
		}
		
		public void SetDisconnectDisplayType(DisconnectionDisplayType value)
		{
			_disconnectDisplayType = value;
		}

		public void SetAcceptGzippedResponses(bool value)
		{
			_acceptGzip = value;
		}
		
		public void SetHeader(string key, string value)
		{
			if (_headers == null)
			{
				_headers = new Dictionary<string, string>();
			}
			_headers[key] = value;
		}
		
		public void AddRandomToUrl()
		{
			// The "rnd" key is overwritten on each call, so each retry replaces the random value
			// instead of adding another parameter.
			AddRequestParameter("rnd", UnityEngine.Random.Range(0, 999999999).ToString());
		}
		
		public void AddRequestParameter(string key, string value)
		{
			if (_requestParameters == null)
			{
				_requestParameters = new SortedDictionary<string, string>();
			}
			_requestParameters[key] = value;
		}

		public void Start()
		{
			// Start still schedules the coroutine after Dispose, but MainCoroutine exits at once
			// because _disposed is set.
			if (_disposed)
			{
				if (_silentErrors)
				{
					Utils.Log.Logger.Warning("HttpCommand.Start called after Dispose");
				}
				else
				{					
					Utils.Log.Logger.Error("HttpCommand.Start called after Dispose");
				}
			}
			Main.Instance.StartCoroutine(MainCoroutine());
		}

		public void Dispose()
		{
			_disposed = true;
			_onFail = null;
			_onProgress = null;
			_onSuccess = null;
			if (_request != null)
			{
				_request.Abort();
				_request.Dispose();
				_request = null;
			}
		}

		/// <summary>
		/// The parameters come from a SortedDictionary, so they are joined in key order: {b:2, a:1}
		/// gives url?a=1&amp;b=2.
		/// </summary>
		private string GenerateUrl()
		{
			var result = new StringBuilder();
			result.Append(_url);
			if (_requestParameters != null)
			{
				var paramsList = new List<string>();
				foreach (var kvp in _requestParameters)
				{
					paramsList.Add(kvp.Key + "=" + kvp.Value);
				}
				result.Append("?").Append(string.Join("&", paramsList.ToArray()));
			}
			return _dnsHacker.GetUrl(result);
		}

		private IEnumerator MainCoroutine()
		{
			if (_disposed)
			{
				yield break;
			}
			_currentAttempt++;
			_request = new UnityWebRequest(GenerateUrl()) {url = GenerateUrl()};
			_urlChecker.Started(_request.url);
			Utils.Log.Logger.Log("HttpCommand.Start: " + _request.url + (_currentAttempt > 1 ? "(attempt " + _currentAttempt + ")" : string.Empty));
			// Going through SetHeader stores the gzip header in _headers, so every later attempt
			// sends it again.
			if (_acceptGzip)
			{
				SetHeader("Accept-Encoding", "gzip");
			}
			if (_headers != null)
			{
				foreach (var kvp in _headers)
				{
					_request.SetRequestHeader(kvp.Key, kvp.Value);
				}
			}
			_request.downloadHandler = new DownloadHandlerBuffer();
			if (_postData != null)
			{
				_request.method = "POST";
				_request.uploadHandler = new UploadHandlerRaw(_postData);
			}
			_lastProgressMilliseconds = GameTime.MillisecondsFromStart;
			_startLoadingMilliseconds = GameTime.MillisecondsFromStart;
			var lastProgress = 0f;
			_request.SendWebRequest();
			// Loops one frame at a time until the request finishes, fails or is disposed; the
			// stall clock is reset only when progress moves by at least 0.00001.
			while (!_disposed && !_request.isDone && !IsWwwError())
			{
				var currentProgress = GetProgress();
				var progressChanged = Math.Abs(lastProgress - currentProgress) >= 0.00001;
				if (progressChanged)
				{
					_lastProgressMilliseconds = GameTime.MillisecondsFromStart;
					lastProgress = currentProgress;
					if (_onProgress != null)
					{
						_onProgress(currentProgress);
					}
				}
				// The timeout type judges from the last-progress time and the start time; a
				// timeout goes through the same retry path as a network error.
				if (_timeoutType.IsTimeout(_lastProgressMilliseconds, _startLoadingMilliseconds))
				{
					yield return ProcessHttpError("HTTP timeout exceeded.");
					yield break;
				}
				yield return null;
			}
			if (_disposed)
			{
				yield break;
			}
			if (IsWwwError())
			{
				yield return ProcessHttpError(_request.error ?? "no_message");
				yield break;
			}
			// Silent commands skip the URL check. When the checker reports a changed URL and
			// allows a retry, the attempt count is lowered first so that this retry does not use
			// up the budget.
			if (_request != null && !_disposed && !_silentErrors)
			{
				bool urlChanged;
				_urlChecker.CheckUrlAndSendMetricsIfNeeded(_request.url, out urlChanged);
				if (urlChanged && _urlChecker.ShouldRetry())
				{
					_urlChecker.RetryPrepared();
					_currentAttempt--;
					yield return ProcessHttpError("url changed to '" + _request.url + "'");
					yield break;
				}
			}
			if (_request == null)
			{
				Utils.Log.Logger.Error("HttpCommand.MainCoroutine request is null");
				yield break;
			}
			// A failure to decode gzip is treated as an HTTP error and retried like one.
			var resultBytes = ExtractBytes(_request, out var extractBytesError);
			if (!string.IsNullOrEmpty(extractBytesError))
			{
				yield return ProcessHttpError(extractBytesError);
				yield break;
			}
			// Success clears the disconnection state that ProcessHttpError set for this display
			// type.
			Main.Instance.GuiManager.DisconnectDisplay.SetDisconnectionState(_disconnectDisplayType, false);
			_dnsHacker.SuccessResponse();
			_code = _request.responseCode;
			if (_onSuccess != null)
			{
				Utils.Log.Logger.Log("HttpCommand.success: " + _request.url + " (" + _request.downloadHandler.data.Length + " bytes)");
				_onSuccess(resultBytes);
			}
			if (_request != null)
			{
				_request.Dispose();
				_request = null;
			}
		}

		/// <summary>
		/// Only a Content-Encoding of gzip, in any letter case, triggers decompression; if it
		/// fails, the raw bytes are returned together with a non-null error text.
		/// </summary>
		private static byte[] ExtractBytes(UnityWebRequest request, [CanBeNull] out string extractError)
		{
			var result = request.downloadHandler.data;
			extractError = null;
			var header = request.GetResponseHeader("Content-Encoding");
			if (!string.IsNullOrEmpty(header) && header.ToLower() == "gzip")
			{
				try
				{
					result = Ionic.Zlib.GZipStream.UncompressBuffer(result);
					Utils.Log.Logger.LogFormat("HttpCommand.success gzipped response ({0}/{1})", request.downloadHandler.data.Length, result.Length);
				}
				catch (Exception e)
				{
					extractError = "cannot uncompress gzip response: " + e.Message;
				}
			}
			return result;
		}

		private float GetProgress()
		{
			if (_request == null)
			{
				Utils.Log.Logger.Warning("GetProgress no request");
				return 0f;
			}
			if (_postData == null)
			{
				return _request.downloadProgress;
			}
			// For a POST, upload and download weigh equally: upload 1.0 and download 0.5 give
			// 0.75.
			return (_request.downloadProgress + _request.uploadProgress) / 2f;
		}

		private bool IsWwwError()
		{
			if (_request.isNetworkError || !string.IsNullOrEmpty(_request.error))
			{
				return true;
			}
			return (_request.isDone && IsErrorHttpCode(_request.responseCode));
		}

		private static bool IsErrorHttpCode(long responseCode)
		{
			// Only codes 400–417 and 500–505 count as errors, so 404 or 503 fail while 418 or any
			// 3xx code is treated as success.
			return (responseCode >= 400L && responseCode <= 417L) || (responseCode >= 500L && responseCode <= 505L);
		}
		
		/// <summary>
		/// Marks the connection as broken and disposes the current request. It then logs the URL,
		/// the code, the attempt count and, when different, the URL the request ended on.
		/// </summary>
		private IEnumerator ProcessHttpError(string error)
		{
			Main.Instance.GuiManager.DisconnectDisplay.SetDisconnectionState(_disconnectDisplayType, true);
			var currentUrl = GenerateUrl();
			var resultUrl = _request.url;
			_code = _request.responseCode;
			_request.Dispose();
			_request = null;
			AddRandomToUrl();
			var errorText = new StringBuilder();
			errorText.Append("HttpCommand.HttpError in '").Append(currentUrl).Append("': '").Append(error)
				.Append("' code: ").Append(_code);
			if (_maxAttemptsCount > 1)
			{
				errorText.Append(" attempt: ").Append(_currentAttempt).Append('/').Append(_maxAttemptsCount);
			}
			if (_dnsHacker.IsApplied())
			{
				errorText.Append(" (DNS hack applied)");
			}
			
			if (resultUrl != currentUrl)
			{
				errorText.Append(" last url: '").Append(resultUrl).Append('\'');
			}
			// On the last attempt of a non-silent command, arming the DNS hack for this error
			// lowers the count, which grants one more attempt.
			if (_currentAttempt >= _maxAttemptsCount && !_silentErrors && _dnsHacker.ArmHackIfNeeded(_url, error))
			{
				_currentAttempt--;
			}
			if (_currentAttempt < _maxAttemptsCount)
			{
				Utils.Log.Logger.Warning(errorText);
				yield return new WaitForSeconds(GameSettings.HttpReconnectDelay);
				// The retry runs as a nested coroutine, so the calling MainCoroutine finishes only
				// after the whole retry chain does.
				yield return MainCoroutine();
			}
			else
			{
				// Once attempts run out, _onFail gets the full error text, unless Dispose has
				// cleared it.
				errorText.Append(" no retries left");
				Utils.Log.Logger.Warning(errorText);
				if (_onFail != null)
				{
					_onFail(errorText.ToString());
				}
			}
		}

		public long GetLastResponseCode()
		{
			return _code;
		}

		public void SetSilentErrors(bool value)
		{
			_silentErrors = value;
		}
	}
}
