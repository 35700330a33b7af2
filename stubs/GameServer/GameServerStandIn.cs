// Stand-in for the game's server (a game's server is not rebuilt): a plain HTTP server on
// 127.0.0.1 that answers the requests of the client's boot with BaseResponse messages built from
// the game's own message classes and the values each request carries, and serves the resources
// (manifest, settings) from its resources folder.
// Each part of the game puts its answers in GameServerStandIn.<Part>.cs (Answer<Part>: sets the
// answer to the request types its jobs send; Pushes<Part>: the answers the server sends with the
// location, without a request) and its settings in GameResources.<Part>.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Google.ProtocolBuffers;
using Sh;
using Sh.ServerInteraction;

namespace GameServer
{
    public partial class GameServerStandIn : IDisposable
    {
        public const string ResourcesPath = "/resources/";

        /// <summary>
        /// Every extension of the game's messages (requests included), registered by the game's
        /// own generated holders.
        /// </summary>
        private static readonly ExtensionRegistry Registry = CreateRegistry();

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _resourcesFolder;
        private readonly Dictionary<string, byte[]> _resources = GameResources.Generate();
        private readonly Dictionary<string, int> _gameIds = new Dictionary<string, int>();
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
                    lock (Log)
                    {
                        Log.Add("error: " + e.Message);
                    }
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            lock (Log)
            {
                Log.Add(context.Request.HttpMethod + " " + path);
            }
            if (context.Request.HttpMethod == "GET" && path.StartsWith(ResourcesPath, StringComparison.Ordinal))
            {
                // Resource urls are <resources url><build version>/<name>: the name is what
                // follows the version folder.
                string rest = path.Substring(ResourcesPath.Length);
                int slash = rest.IndexOf('/');
                string name = slash >= 0 ? rest.Substring(slash + 1) : rest;
                string file = Path.Combine(_resourcesFolder, name);
                byte[] data;
                if (File.Exists(file))
                {
                    data = File.ReadAllBytes(file);
                }
                else if (!_resources.TryGetValue(name, out data))
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                Write(context, data);
                return;
            }

            if (context.Request.HttpMethod == "GET" && path == IronSource.RewardCallbackPath)
            {
                // The ad service's server: a user watched a rewarded video.
                AdRewarded(int.Parse(context.Request.QueryString["userId"]), context.Request.QueryString["placement"]);
                AdRewardedBattle(int.Parse(context.Request.QueryString["userId"]), context.Request.QueryString["placement"]);
                return;
            }

            byte[] body = ReadBody(context.Request);
            var request = new BaseRequest(CodedInputStream.CreateInstance(body), Registry);
            Write(context, RespondToPack(request).ToByteArray());
        }

        /// <summary>
        /// A pack of commands is answered with a pack of their answers, in their order; the
        /// game's waiting pushes follow them.
        /// </summary>
        private BaseResponse RespondToPack(BaseRequest request)
        {
            if (request.Type != BaseRequest.Types.Type.COMMANDS_PACK)
            {
                BaseResponse answer = Respond(request, request.SessionId);
                List<BaseResponse> pushes = TakePushes(GameIdOf(request.SessionId));
                if (pushes.Count == 0)
                {
                    return answer;
                }
                pushes.Insert(0, answer);
                return Pack(pushes);
            }
            var responses = new List<BaseResponse>();
            foreach (BaseRequest command in request.GetExtension(CommandsPackRequest.Cmd).CommandsList)
            {
                responses.Add(Respond(command, string.IsNullOrEmpty(command.SessionId) ? request.SessionId : command.SessionId));
            }
            responses.AddRange(TakePushes(GameIdOf(request.SessionId)));
            // The pack itself carries no number (the client numbers only the commands in it).
            return Pack(responses);
        }

        private static int Now()
        {
            return (int) DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        private readonly Dictionary<int, List<BaseResponse>> _pushes = new Dictionary<int, List<BaseResponse>>();

        /// <summary>
        /// An answer the server sends a game without a request: it goes with the game's next answer.
        /// </summary>
        public void Push(int gameId, BaseResponse push)
        {
            lock (_pushes)
            {
                if (!_pushes.ContainsKey(gameId))
                {
                    _pushes[gameId] = new List<BaseResponse>();
                }
                _pushes[gameId].Add(push);
            }
        }

        private List<BaseResponse> TakePushes(int gameId)
        {
            lock (_pushes)
            {
                List<BaseResponse> pushes;
                if (!_pushes.TryGetValue(gameId, out pushes))
                {
                    return new List<BaseResponse>();
                }
                _pushes.Remove(gameId);
                return pushes;
            }
        }

        /// <summary>
        /// Several answers in one: a pack, its answers handled in their order.
        /// </summary>
        public static BaseResponse Pack(IEnumerable<BaseResponse> responses)
        {
            return new BaseResponse(BaseResponse.Types.Type.COMMANDS_PACK, null, Now())
                .SetExtension(CommandsPackResponse.Cmd, new CommandsPackResponse(new List<BaseResponse>(responses)));
        }

        /// <summary>
        /// The ad service's reward callback as the battle part takes it (the social part's
        /// AdRewarded takes the ads chest's).
        /// </summary>
        partial void AdRewardedBattle(int gameId, string placement);

        partial void AnswerBase(BaseRequest request, int gameId, int now, ref BaseResponse answer);
        partial void AnswerBattle(BaseRequest request, int gameId, int now, ref BaseResponse answer);
        partial void AnswerSocial(BaseRequest request, int gameId, int now, ref BaseResponse answer);
        partial void AnswerCommerce(BaseRequest request, int gameId, int now, ref BaseResponse answer);
        partial void AnswerEvents(BaseRequest request, int gameId, int now, ref BaseResponse answer);
        partial void AnswerItems(BaseRequest request, int gameId, int now, ref BaseResponse answer);

        /// <summary>
        /// The offers active for the game, which go with its location.
        /// </summary>
        partial void OffersCommerce(int gameId, int now, List<OfferState> offers);

        partial void PushesBase(int gameId, int now, List<BaseResponse> pushes);
        partial void PushesBattle(int gameId, int now, List<BaseResponse> pushes);
        partial void PushesSocial(int gameId, int now, List<BaseResponse> pushes);
        partial void PushesCommerce(int gameId, int now, List<BaseResponse> pushes);
        partial void PushesEvents(int gameId, int now, List<BaseResponse> pushes);
        partial void PushesItems(int gameId, int now, List<BaseResponse> pushes);

        /// <summary>
        /// The travel map's state as the parts fill it in: the PvE points and invasions (battle),
        /// the PvP and festival points (events and map).
        /// </summary>
        public class NewTravelMap
        {
            public readonly List<int> CompletedPveIds = new List<int>();
            public readonly List<PointState> Invasions = new List<PointState>();
            public readonly List<TravelMapResponse.Types.PvpPoint> PvpPoints = new List<TravelMapResponse.Types.PvpPoint>();
            public readonly List<PointState> PvePoints = new List<PointState>();
            public readonly List<FestivalPoint> FestivalPoints = new List<FestivalPoint>();
            public readonly List<TravelMapResponse.Types.PointWithBossReward> BossRewards = new List<TravelMapResponse.Types.PointWithBossReward>();
        }

        partial void TravelMapBattle(int gameId, int now, NewTravelMap map);
        partial void TravelMapEvents(int gameId, int now, NewTravelMap map);

        /// <summary>
        /// TRAVEL_MAP: the travel map's state, which the server sends with the location (no number)
        /// and answers GET_TRAVEL_MAP with (the request's number).
        /// </summary>
        public BaseResponse CreateTravelMap(int gameId, int now, int? number)
        {
            var map = new NewTravelMap();
            TravelMapBattle(gameId, now, map);
            TravelMapEvents(gameId, now, map);
            return new BaseResponse(BaseResponse.Types.Type.TRAVEL_MAP, number, now)
                .SetExtension(TravelMapResponse.Cmd, new TravelMapResponse(map.CompletedPveIds, map.Invasions, map.PvpPoints,
                    map.PvePoints, map.FestivalPoints, map.BossRewards));
        }

        /// <summary>
        /// The answer of the part whose jobs send that request type; STATUS where none answers.
        /// GET_TRAVEL_MAP, whose map several parts fill, is answered here after the base and
        /// battle parts have seen the request (the later parts do not see it).
        /// </summary>
        private BaseResponse AnswerByParts(BaseRequest request, int gameId, int now)
        {
            BaseResponse answer = null;
            AnswerBase(request, gameId, now, ref answer);
            if (answer == null) AnswerBattle(request, gameId, now, ref answer);
            if (answer == null && request.Type == BaseRequest.Types.Type.GET_TRAVEL_MAP) answer = CreateTravelMap(gameId, now, request.Number);
            if (answer == null) AnswerSocial(request, gameId, now, ref answer);
            if (answer == null) AnswerCommerce(request, gameId, now, ref answer);
            if (answer == null) AnswerEvents(request, gameId, now, ref answer);
            if (answer == null) AnswerItems(request, gameId, now, ref answer);
            return answer ?? new BaseResponse(BaseResponse.Types.Type.STATUS, request.Number, now);
        }

        private BaseResponse Respond(BaseRequest request, string sessionId)
        {
            int now = Now();
            switch (request.Type)
            {
                case BaseRequest.Types.Type.GET_CLIENT_VERSION_INFO:
                    return new BaseResponse(BaseResponse.Types.Type.CLIENT_VERSION_INFO, request.Number, now)
                        .SetExtension(ClientVersionInfoResponse.Cmd, new ClientVersionInfoResponse(CreateVersionInfo(), false));
                case BaseRequest.Types.Type.AUTHORIZE:
                    AuthorizationRequest authorization = request.GetExtension(AuthorizationRequest.Cmd);
                    int gameId;
                    lock (_gameIds)
                    {
                        // One game per account: the same account authorizes into the same game.
                        if (!_gameIds.TryGetValue(authorization.Account, out gameId))
                        {
                            gameId = _nextGameId++;
                            _gameIds[authorization.Account] = gameId;
                        }
                    }
                    return new BaseResponse(BaseResponse.Types.Type.AUTHORIZE, request.Number, now)
                        .SetExtension(AuthorizationResponse.Cmd, new AuthorizationResponse(
                            "session-" + gameId + "-" + authorization.Account, gameId, now, now, CreateVersionInfo(),
                            new List<AccountData>(), authorization.Locale));
                case BaseRequest.Types.Type.RELOAD_GAME:
                    // The player's castle as the answers left it (a new player's at the first load),
                    // the player's character named after the game id, heroes enabled.
                    // The parts' pushes follow it.
                    int id = GameIdOf(sessionId);
                    var offers = new List<OfferState>();
                    OffersCommerce(id, now, offers);
                    var withLocation = new List<BaseResponse>
                    {
                        new BaseResponse(BaseResponse.Types.Type.LOCATION, request.Number, now)
                            .SetExtension(LocationResponse.Cmd, new LocationResponse(ToLocation(Castle(id)), now,
                                new Character(id, "Player" + id, 1, 0, 1, null, true, 0), PlayerExtendedInfo.DefaultInstance,
                                offers, new List<PeriodicGoodCooldownEntry>(), SimpleShopEntry.DefaultInstance, new List<int>(),
                                CustomizeCastleState.DefaultInstance, ABTestState.DefaultInstance, true)),
                    };
                    withLocation.Add(CreateTravelMap(id, now, null));
                    PushesBase(id, now, withLocation);
                    PushesBattle(id, now, withLocation);
                    PushesSocial(id, now, withLocation);
                    PushesCommerce(id, now, withLocation);
                    PushesEvents(id, now, withLocation);
                    PushesItems(id, now, withLocation);
                    return Pack(withLocation);
                default:
                    return AnswerByParts(request, GameIdOf(sessionId), now);
            }
        }

        /// <summary>
        /// A player's castle: a new player's as the parts fill it in (the castle's rooms side by
        /// side on the ground row), then as the game's answers change it.
        /// </summary>
        public class CastleState
        {
            public readonly List<Sh.Settings.Resources.Types.ResourceValue> Resources = new List<Sh.Settings.Resources.Types.ResourceValue>();
            public int Experience;
            public int WorkersCount;
            public readonly List<RoomEntry> Rooms = new List<RoomEntry>();
            public readonly List<UnitEntry> Units = new List<UnitEntry>();
            public readonly List<Sh.ServerInteraction.StoredItem> StoredItems = new List<Sh.ServerInteraction.StoredItem>();
            public readonly List<ObstacleEntry> Obstacles = new List<ObstacleEntry>();
            public readonly List<AutoClickerEntry> AutoClickers = new List<AutoClickerEntry>();
            public HeroState Hero = new HeroState(null, null);
        }

        static partial void LocationBase(CastleState location, int now);
        static partial void LocationBattle(CastleState location, int now);
        static partial void LocationSocial(CastleState location, int now);
        static partial void LocationCommerce(CastleState location, int now);
        static partial void LocationEvents(CastleState location, int now);
        static partial void LocationItems(CastleState location, int now);

        /// <summary>
        /// A new castle, built once, for what does not depend on the time: the parts read its units.
        /// </summary>
        private static readonly Lazy<Sh.ServerInteraction.Location> NewCastle = new Lazy<Sh.ServerInteraction.Location>(() => CreateLocation(0));

        /// <summary>
        /// Each game's castle, as its answers change it.
        /// </summary>
        private readonly Dictionary<int, CastleState> _castles = new Dictionary<int, CastleState>();

        /// <summary>
        /// The game's castle, which its answers change (they run one at a time, on the server's
        /// thread) and a reload answers: a new player's castle until the game's first answer
        /// that reads it.
        /// </summary>
        public CastleState Castle(int gameId)
        {
            lock (_castles)
            {
                CastleState castle;
                if (!_castles.TryGetValue(gameId, out castle))
                {
                    castle = CreateCastle(Now());
                    _castles[gameId] = castle;
                }
                return castle;
            }
        }

        private static CastleState CreateCastle(int now)
        {
            var location = new CastleState();
            for (int i = 0; i < GameResources.Rooms.Length; i++)
            {
                Sh.Settings.Room room = GameResources.Rooms[i];
                location.Rooms.Add(new RoomEntry(room.Id, room.Id, room.StackSize, room.Grade, i * GameResources.RoomCellSize, 0, now, null));
            }
            LocationBase(location, now);
            LocationBattle(location, now);
            LocationSocial(location, now);
            LocationCommerce(location, now);
            LocationEvents(location, now);
            LocationItems(location, now);
            return location;
        }

        private static Sh.ServerInteraction.Location CreateLocation(int now)
        {
            return ToLocation(CreateCastle(now));
        }

        private static Sh.ServerInteraction.Location ToLocation(CastleState location)
        {
            var noResources = new Sh.Settings.Resources(new List<Sh.Settings.Resources.Types.ResourceValue>());
            return new Sh.ServerInteraction.Location(new Sh.Settings.Resources(location.Resources.ToList()), 0, location.Experience, location.WorkersCount,
                location.Rooms.ToList(), location.Units.ToList(), location.StoredItems.ToList(), location.Obstacles.ToList(), 1, Plain<HappinessEntry>(),
                new List<AnimalEntry>(), noResources, location.AutoClickers.ToList(), location.Hero);
        }

        /// <summary>
        /// A copy of the message with one field (as its constructor names it, "_workingRoomId") set
        /// to the value given (null clears an optional field), the others and its extensions kept.
        /// </summary>
        public static T Changed<T>(T message, string field, object value) where T : IMessageLite
        {
            ConstructorInfo constructor = typeof(T).GetConstructors()
                .Where(candidate => !candidate.GetParameters().Any(parameter => typeof(ICodedInputStream).IsAssignableFrom(parameter.ParameterType)))
                .OrderByDescending(candidate => candidate.GetParameters().Length)
                .First();
            ParameterInfo[] parameters = constructor.GetParameters();
            if (parameters.All(parameter => parameter.Name != field))
            {
                throw new ArgumentException(typeof(T).Name + " has no field " + field);
            }
            object[] arguments = parameters.Select(parameter => parameter.Name == field ? value : FieldOf(message, parameter)).ToArray();
            var copy = (T) constructor.Invoke(arguments);
            // The extensions, which the constructor does not take, stand in the same set.
            FieldInfo extensions = typeof(T).BaseType.GetField("extensions", BindingFlags.NonPublic | BindingFlags.Instance);
            if (extensions != null)
            {
                object set = extensions.GetValue(copy);
                set.GetType().GetMethod("MergeFrom").Invoke(set, new[] { extensions.GetValue(message) });
            }
            return copy;
        }

        /// <summary>
        /// A field's value as the message's constructor takes it: a list as its list, an absent
        /// optional field as null.
        /// </summary>
        private static object FieldOf(object message, ParameterInfo parameter)
        {
            string name = char.ToUpperInvariant(parameter.Name[1]) + parameter.Name.Substring(2);
            Type type = message.GetType();
            if (parameter.ParameterType.IsGenericType && parameter.ParameterType.GetGenericTypeDefinition() == typeof(IList<>))
            {
                return type.GetProperty(name + "List").GetValue(message);
            }
            PropertyInfo has = type.GetProperty("Has" + name);
            bool optional = !parameter.ParameterType.IsValueType || Nullable.GetUnderlyingType(parameter.ParameterType) != null;
            if (optional && has != null && !(bool) has.GetValue(message))
            {
                return null;
            }
            return type.GetProperty(name).GetValue(message);
        }

        /// <summary>
        /// A part of the castle in its plainest filled form (see GameResources.Filled).
        /// </summary>
        private static T Plain<T>()
        {
            return (T) GameResources.Filled(typeof(T), 0, new HashSet<Type>());
        }

        /// <summary>
        /// Session ids are "session-{game id}-{account}".
        /// </summary>
        private static int GameIdOf(string sessionId)
        {
            int id;
            string[] parts = (sessionId ?? string.Empty).Split('-');
            return parts.Length > 1 && int.TryParse(parts[1], out id) ? id : 0;
        }

        private ClientVersionInfo CreateVersionInfo()
        {
            return new ClientVersionInfo(Url + ResourcesPath, string.Empty, false, false);
        }

        private static ExtensionRegistry CreateRegistry()
        {
            ExtensionRegistry registry = ExtensionRegistry.CreateInstance();
            foreach (Type type in typeof(BaseRequest).Assembly.GetTypes())
            {
                MethodInfo register = type.GetMethod("RegisterAllExtensions", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(ExtensionRegistry) }, null);
                if (register != null)
                {
                    register.Invoke(null, new object[] { registry });
                }
            }
            return registry;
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
