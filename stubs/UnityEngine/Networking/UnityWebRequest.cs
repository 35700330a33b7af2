// The engine's stand-in: UnityWebRequest doing real HTTP through System.Net.Http (file:// URLs are read
// from disk). SendWebRequest returns an operation that completes when the response has arrived.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		public UnityWebRequest webRequest { get; internal set; }
	}

	public abstract class DownloadHandler : IDisposable
	{
		internal byte[] received;
		public byte[] data { get { return GetData(); } }
		public string text { get { return GetText(); } }
		public bool isDone { get; internal set; }
		protected virtual byte[] GetData() { return received; }
		protected virtual string GetText() { var d = GetData(); return d == null ? null : Encoding.UTF8.GetString(d); }
		internal virtual void Receive(byte[] bytes) { received = bytes; isDone = true; }
		/// <summary>
		/// Dispose does nothing here and in UploadHandler below, while Unity's handlers release
		/// their native buffers when disposed.
		/// </summary>
		public virtual void Dispose() { }
	}

	public sealed class DownloadHandlerBuffer : DownloadHandler
	{
	}

	public abstract class UploadHandler : IDisposable
	{
		internal byte[] payload;
		public byte[] data { get { return payload; } }
		public string contentType { get; set; }
		public float progress { get; internal set; }
		public virtual void Dispose() { }
	}

	public sealed class UploadHandlerRaw : UploadHandler
	{
		public UploadHandlerRaw(byte[] data) { payload = data; contentType = "application/octet-stream"; }
	}

	public class UnityWebRequest : IDisposable
	{
		public const string kHttpVerbGET = "GET";
		public const string kHttpVerbPOST = "POST";
		public const string kHttpVerbPUT = "PUT";
		public const string kHttpVerbDELETE = "DELETE";

		public enum Result { InProgress = 0, Success = 1, ConnectionError = 2, ProtocolError = 3, DataProcessingError = 4 }

		static readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = true, AutomaticDecompression = System.Net.DecompressionMethods.None }) { Timeout = Timeout.InfiniteTimeSpan };

		readonly Dictionary<string, string> requestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		Dictionary<string, string> responseHeaders;
		readonly CancellationTokenSource cancel = new CancellationTokenSource();
		UnityWebRequestAsyncOperation operation;
		volatile bool networkError;

		public UnityWebRequest() { }
		public UnityWebRequest(string url) { this.url = url; }
		public UnityWebRequest(Uri uri) { url = uri.AbsoluteUri; }
		public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
		public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
		{
			this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
		}

		public string url { get; set; }
		public string method { get; set; } = kHttpVerbGET;
		public DownloadHandler downloadHandler { get; set; }
		public UploadHandler uploadHandler { get; set; }
		public bool disposeDownloadHandlerOnDispose { get; set; } = true;
		public bool disposeUploadHandlerOnDispose { get; set; } = true;
		// Seconds; 0 waits without a limit.
		public int timeout { get; set; }
		public long responseCode { get; private set; }
		public string error { get; private set; }
		public bool isDone { get { return operation != null && operation.isDone; } }
		public bool isNetworkError { get { return networkError; } }
		public bool isHttpError { get { return isDone && !networkError && responseCode >= 400; } }
		public Result result { get { return !isDone ? Result.InProgress : networkError ? Result.ConnectionError : responseCode >= 400 ? Result.ProtocolError : Result.Success; } }
		/// <summary>
		/// Progress moves in fixed steps rather than as a fraction of bytes, as Unity reports it:
		/// download is 0 before sending, 0 after sending until the response headers arrive, 0.5
		/// from then until done, and 1 when done. Upload is 0 until those headers arrive and 1
		/// after.
		/// </summary>
		public float downloadProgress { get { return isDone ? 1f : operation != null ? 0.5f * downloadStarted : 0f; } }
		public float uploadProgress { get { return isDone || downloadStarted > 0 ? 1f : 0f; } }
		int downloadStarted;

		public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }
		public static UnityWebRequest Get(Uri uri) { return Get(uri.AbsoluteUri); }
		public static UnityWebRequest Delete(string uri) { return new UnityWebRequest(uri, kHttpVerbDELETE); }
		public static UnityWebRequest Put(string uri, byte[] bodyData) { return new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData)); }
		public static UnityWebRequest Put(string uri, string bodyData) { return Put(uri, Encoding.UTF8.GetBytes(bodyData)); }
		public static UnityWebRequest Post(string uri, string postData)
		{
			var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(Encoding.UTF8.GetBytes(postData ?? "")));
			r.uploadHandler.contentType = "application/x-www-form-urlencoded";
			return r;
		}
		public static UnityWebRequest Post(string uri, WWWForm formData)
		{
			var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(formData.data));
			foreach (var h in formData.headers) r.SetRequestHeader(h.Key, h.Value);
			return r;
		}
		public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields)
		{
			var form = new WWWForm();
			foreach (var f in formFields) form.AddField(f.Key, f.Value);
			return Post(uri, form);
		}

		public static string EscapeURL(string s) { return s == null ? null : Uri.EscapeDataString(s).Replace("%20", "+"); }

		public void SetRequestHeader(string name, string value) { requestHeaders[name] = value; }
		public string GetResponseHeader(string name) { return responseHeaders != null && responseHeaders.TryGetValue(name, out var v) ? v : null; }

		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			if (operation != null) throw new InvalidOperationException("UnityWebRequest has already been sent");
			operation = new UnityWebRequestAsyncOperation { webRequest = this };
			Task.Run(Run);
			return operation;
		}
		public UnityWebRequestAsyncOperation Send() { return SendWebRequest(); }

		async Task Run()
		{
			byte[] body = null;
			try
			{
				if (timeout > 0) cancel.CancelAfter(TimeSpan.FromSeconds(timeout));
				var target = new Uri(url);
				if (target.IsFile)
				{
					body = await File.ReadAllBytesAsync(target.LocalPath, cancel.Token);
					responseCode = 200;
				}
				else
				{
					using (var message = new HttpRequestMessage(new HttpMethod(method), target))
					{
						if (uploadHandler?.payload != null)
						{
							message.Content = new ByteArrayContent(uploadHandler.payload);
							if (!string.IsNullOrEmpty(uploadHandler.contentType)) message.Content.Headers.TryAddWithoutValidation("Content-Type", uploadHandler.contentType);
						}
						foreach (var h in requestHeaders)
						{
							if (!message.Headers.TryAddWithoutValidation(h.Key, h.Value))
							{
								if (message.Content == null) message.Content = new ByteArrayContent(new byte[0]);
								message.Content.Headers.Remove(h.Key);
								message.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
							}
						}
						using (var response = await client.SendAsync(message, HttpCompletionOption.ResponseHeadersRead, cancel.Token))
						{
							downloadStarted = 1;
							responseCode = (long)response.StatusCode;
							var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
							foreach (var h in response.Headers.Concat(response.Content.Headers)) headers[h.Key] = string.Join(", ", h.Value);
							responseHeaders = headers;
							var final = response.RequestMessage?.RequestUri;
							if (final != null && final != target) url = final.AbsoluteUri;
							body = await response.Content.ReadAsByteArrayAsync(cancel.Token);
							if (responseCode >= 400) error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
						}
					}
				}
				if (body != null) downloadHandler?.Receive(body);
			}
			catch (OperationCanceledException)
			{
				error = aborted ? "Request aborted" : "Request timeout";
				networkError = true;
			}
			catch (Exception e)
			{
				error = e.InnerException?.Message ?? e.Message;
				networkError = true;
			}
			operation.Complete();
		}

		bool aborted;
		public void Abort()
		{
			if (operation == null || operation.isDone) return;
			aborted = true;
			cancel.Cancel();
		}

		public void Dispose()
		{
			if (disposeDownloadHandlerOnDispose) downloadHandler?.Dispose();
			if (disposeUploadHandlerOnDispose) uploadHandler?.Dispose();
			if (operation != null && !operation.isDone) Abort();
		}
	}
}
