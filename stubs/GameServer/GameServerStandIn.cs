// Stand-in for the game's server (a game's server is not rebuilt): a plain HTTP server on
// 127.0.0.1 that answers the requests of the client's boot with BaseResponse messages built from
// the game's own message classes and the values each request carries, and serves the resources
// (manifest, settings) from its resources folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;
using Google.ProtocolBuffers;
using Sh;
using Sh.ServerInteraction;

namespace GameServer
{
    public class GameServerStandIn : IDisposable
    {
        public const string ResourcesPath = "/resources/";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _resourcesFolder;
        private int _nextGameId = 1;
        private Thread _thread;

        public GameServerStandIn(int port, string resourcesFolder)
        {
            Port = port;
            _resourcesFolder = resourcesFolder;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public int Port { get; private set; }

        public string Url
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        public readonly List<string> Log = new List<string>();

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    lock (Log) Log.Add("error: " + e.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            lock (Log) Log.Add(context.Request.HttpMethod + " " + path);
            if (context.Request.HttpMethod == "GET" && path.StartsWith(ResourcesPath, StringComparison.Ordinal))
            {
                // Resource urls are <resources url><build version>/<name>: the name is what
                // follows the version folder.
                string rest = path.Substring(ResourcesPath.Length);
                int slash = rest.IndexOf('/');
                string file = Path.Combine(_resourcesFolder, slash >= 0 ? rest.Substring(slash + 1) : rest);
                if (!File.Exists(file))
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                Write(context, File.ReadAllBytes(file));
                return;
            }

            byte[] body = ReadBody(context.Request);
            var request = new BaseRequest(CodedInputStream.CreateInstance(body), SharedProtoRegistry.instance);
            Write(context, Respond(request).ToByteArray());
        }

        private BaseResponse Respond(BaseRequest request)
        {
            int now = (int) (DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            switch (request.Type)
            {
                case BaseRequest.Types.Type.GET_CLIENT_VERSION_INFO:
                    return new BaseResponse(BaseResponse.Types.Type.CLIENT_VERSION_INFO, request.Number, now)
                        .SetExtension(ClientVersionInfoResponse.Cmd, new ClientVersionInfoResponse(CreateVersionInfo(), false));
                case BaseRequest.Types.Type.AUTHORIZE:
                    AuthorizationRequest authorization = request.GetExtension(AuthorizationRequest.Cmd);
                    int gameId = Interlocked.Increment(ref _nextGameId);
                    return new BaseResponse(BaseResponse.Types.Type.AUTHORIZE, request.Number, now)
                        .SetExtension(AuthorizationResponse.Cmd, new AuthorizationResponse(
                            "session-" + gameId + "-" + authorization.Account, gameId, now, now, CreateVersionInfo(),
                            new List<AccountData>(), authorization.Locale));
                default:
                    return new BaseResponse(BaseResponse.Types.Type.UNKNOWN, request.Number, now);
            }
        }

        private ClientVersionInfo CreateVersionInfo()
        {
            return new ClientVersionInfo(Url + ResourcesPath, string.Empty, false, false);
        }

        private static byte[] ReadBody(HttpListenerRequest request)
        {
            using (var memory = new MemoryStream())
            {
                Stream input = request.InputStream;
                if (string.Equals(request.Headers["Content-Encoding"], "gzip", StringComparison.OrdinalIgnoreCase))
                {
                    input = new GZipStream(input, CompressionMode.Decompress);
                }
                input.CopyTo(memory);
                return memory.ToArray();
            }
        }

        private static void Write(HttpListenerContext context, byte[] data)
        {
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
        }
    }
}
