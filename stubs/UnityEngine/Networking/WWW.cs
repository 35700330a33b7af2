// The engine's stand-in: WWW and WWWForm, on top of the stand-in's UnityWebRequest (real HTTP).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine.Networking;

namespace UnityEngine
{
	public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, IT = 10, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21, XMA = 22, VAG = 23, AUDIOQUEUE = 24 }

	public class WWW : CustomYieldInstruction, IDisposable
	{
		readonly UnityWebRequest request;

		public WWW(string url) : this(url, null, null) { }
		public WWW(string url, byte[] postData) : this(url, postData, null) { }
		public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			request = new UnityWebRequest(url, postData != null ? "POST" : "GET", new DownloadHandlerBuffer(), postData != null ? new UploadHandlerRaw(postData) : null);
			if (postData != null) request.uploadHandler.contentType = "application/x-www-form-urlencoded";
			if (headers != null) foreach (var h in headers) request.SetRequestHeader(h.Key, h.Value);
			request.SendWebRequest();
		}

		public override bool keepWaiting { get { return !request.isDone; } }
		public bool isDone { get { return request.isDone; } }
		public string url { get { return request.url; } }
		/// <summary>
		/// The value comes from the request's fixed steps (0, 0.5, 1), not from the bytes received
		/// as in Unity.
		/// </summary>
		public float progress { get { return request.downloadProgress; } }
		public float uploadProgress { get { return request.uploadProgress; } }
		public string error { get { return request.isDone ? request.error : null; } }
		public byte[] bytes { get { return request.isDone ? request.downloadHandler.data ?? new byte[0] : new byte[0]; } }
		public int size { get { return bytes.Length; } }
		public string text { get { return request.isDone ? Encoding.UTF8.GetString(bytes) : ""; } }
		public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
		public AssetBundle assetBundle { get { return AssetBundle.LoadFromMemory(bytes); } }

		public AudioClip GetAudioClip() { return GetAudioClip(true, false, AudioType.UNKNOWN); }
		public AudioClip GetAudioClip(bool threeD) { return GetAudioClip(threeD, false, AudioType.UNKNOWN); }
		public AudioClip GetAudioClip(bool threeD, bool stream) { return GetAudioClip(threeD, stream, AudioType.UNKNOWN); }
		// Sound is not decoded: the clip is a blank one named after the file.
		public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType)
		{
			return isDone && string.IsNullOrEmpty(error) ? AudioClip.Create(Path.GetFileNameWithoutExtension(new Uri(url).LocalPath), 0, 1, 44100, stream) : null;
		}

		public void Dispose() { request.Dispose(); }
	}

	public class WWWForm
	{
		readonly List<KeyValuePair<string, byte[]>> fields = new List<KeyValuePair<string, byte[]>>();
		readonly List<string> fileNames = new List<string>();
		readonly List<string> types = new List<string>();
		readonly string boundary = "----form" + Guid.NewGuid().ToString("N");
		bool multipart;

		public void AddField(string fieldName, string value) { AddField(fieldName, value, Encoding.UTF8); }
		public void AddField(string fieldName, string value, Encoding e) { Add(fieldName, e.GetBytes(value ?? ""), null, null); }
		public void AddBinaryData(string fieldName, byte[] contents) { AddBinaryData(fieldName, contents, "file.dat", "application/octet-stream"); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents, fileName, "application/octet-stream"); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) { multipart = true; Add(fieldName, contents, fileName ?? "file.dat", mimeType); }

		void Add(string name, byte[] value, string fileName, string type)
		{
			fields.Add(new KeyValuePair<string, byte[]>(name, value));
			fileNames.Add(fileName);
			types.Add(type);
		}

		public Dictionary<string, string> headers
		{
			get { return new Dictionary<string, string> { { "Content-Type", multipart ? "multipart/form-data; boundary=\"" + boundary + "\"" : "application/x-www-form-urlencoded" } }; }
		}

		public byte[] data
		{
			get
			{
				var ms = new MemoryStream();
				if (!multipart)
				{
					for (int i = 0; i < fields.Count; i++)
					{
						var part = (i > 0 ? "&" : "") + UnityWebRequest.EscapeURL(fields[i].Key) + "=" + UnityWebRequest.EscapeURL(Encoding.UTF8.GetString(fields[i].Value));
						var b = Encoding.UTF8.GetBytes(part);
						ms.Write(b, 0, b.Length);
					}
					return ms.ToArray();
				}
				for (int i = 0; i < fields.Count; i++)
				{
					var head = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fields[i].Key + "\""
						+ (fileNames[i] != null ? "; filename=\"" + fileNames[i] + "\"" : "") + "\r\n"
						+ "Content-Type: " + (types[i] ?? "text/plain; charset=\"utf-8\"") + "\r\n\r\n";
					var hb = Encoding.UTF8.GetBytes(head);
					ms.Write(hb, 0, hb.Length);
					ms.Write(fields[i].Value, 0, fields[i].Value.Length);
					ms.Write(new byte[] { 13, 10 }, 0, 2);
				}
				var end = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
				ms.Write(end, 0, end.Length);
				return ms.ToArray();
			}
		}
	}
}
