// Part of the game server stand-in: the resource files the client's boot reads, generated at the
// server's start from the game's own classes in their plainest working form. The settings file
// holds two rooms and every single settings section of the Settings message, plainly filled; the localization has one
// language (English) with no texts yet; the audio descriptions are empty lists; the bundles the
// boot preloads are blank placeholders. The manifest lists them all with their sizes.
// Each part of the game adds the entries its jobs read in GameResources.<Part>.cs: its files
// (Files<Part>), the castle's rooms (CastleRooms<Part>) and its settings (Settings<Part>). The
// parts share the helpers here: a price and a reward of one resource, a list that several parts
// join (SettingsEntries.Join) and a unit skeleton's bundles.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Google.ProtocolBuffers;
using Sh;
using Sh.ResourceLoading;
using Sh.Settings;
using LocationBounds = Sh.Settings.LocationBounds;

namespace GameServer
{
    public static partial class GameResources
    {
        public const string ManifestVersion = "1";

        /// <summary>
        /// A blank asset bundle: some bytes, no assets.
        /// </summary>
        private static readonly byte[] BlankBundle = Encoding.UTF8.GetBytes("blank asset bundle placeholder");

        /// <summary>
        /// A bundle holding blank assets: the engine stand-in reads its bytes as the list of its
        /// assets, one a line as "Type name" after an "assets" line.
        /// </summary>
        private static byte[] Bundle(params string[] assets)
        {
            return Text("assets\n" + string.Join("\n", assets) + "\n");
        }

        /// <summary>
        /// A room's graphics: its model, its lightmap, the lightmap's scale and offset (four
        /// floats: scale 1, 1, offset 0, 0) and the materials' description (no renderers).
        /// </summary>
        private static byte[] RoomBundle(Room room)
        {
            var scaleOffset = new byte[16];
            BitConverter.GetBytes(1f).CopyTo(scaleOffset, 0);
            BitConverter.GetBytes(1f).CopyTo(scaleOffset, 4);
            return Bundle("GameObject " + room.PrefabName + "_model", "Texture2D " + room.PrefabName + "_lm",
                "TextAsset " + room.PrefabName + "_lmScaleOffset " + Convert.ToBase64String(scaleOffset),
                "TextAsset " + room.PrefabName + "_matInfo " + Convert.ToBase64String(new byte[4]));
        }

        private static string RoomBundleName(Room room)
        {
            return "assets/rooms/" + room.PrefabName.ToLower() + "_" + DeviceUtils.GetGraphicsQualityAsString() + "_" + DeviceUtils.Platform() + ".unity3d";
        }

        public static Dictionary<string, byte[]> Generate()
        {
            var files = new Dictionary<string, byte[]>
            {
                { LoadStaticDataTask.SettingsFileName, CreateSettings() },
                { "localization/languages.json", Text("[{\"name\":\"English\",\"nativeName\":\"English\",\"code\":\"en\",\"order\":0}]") },
                { "localization/localization.lid", Text(string.Empty) },
                { new Sh.Locale("English", "English", "en", 0).GetFile(), Text(string.Empty) },
                { "localization/badWords.bytes", new byte[0] },
                { "assets/audio/music.json", Text("[{\"id\":\"" + MainTheme + "\",\"file\":\"" + MainTheme + "\"}]") },
                { "assets/audio/sounds.json", Text("[]") },
                { Sh.ResourceLoading.Icons.ResourcesIcons.IconsManifestFileName, Text("{}") },
                // The icons are ready once the preloaded icon bundles are: the client waits for at
                // least one.
                { Sh.ResourceLoading.Icons.ResourcesIcons.PreloadIconsFolder + "/common" + Sh.ResourceLoading.Icons.ResourcesIcons.IconsFileEnding, BlankBundle },
                { Sh.VisualEffects.Factory.BaseEffectsFactory.GetBattleEffectsBundleFileName(), BlankBundle },
                { ChestResourcesManager.GetCommonChestBundleName(), BlankBundle },
                { Sh.Battle.LoadingTasks.CustomizedCastleBattlegroundLoader.GetCastleBundleName(), BlankBundle },
                // The default customization items' bundles (textures of roof and walls, prefabs of
                // background and bridge), named as the location's loaders name them.
                { Sh.Location.BaseCustomizeMaterialTextureLoader.GetFullBundleName(CustomizeAssetName), Bundle("Texture2D " + CustomizeAssetName) },
                { Sh.Location.CustomizeBackgroundLoader.GetFullBundleName(CustomizeAssetName), Bundle("GameObject " + CustomizeAssetName) },
                { Sh.Location.CustomizeBridgeLoader.GetFullBundleName(CustomizeAssetName), Bundle("GameObject " + CustomizeAssetName) },
                { Sh.Battle.LoadingTasks.CustomizedCastleBattlegroundLoader.GetBackgroundBundleName(CustomizeAssetName), Bundle("GameObject " + CustomizeAssetName) },
                { Sh.Battle.LoadingTasks.CustomizedCastleBattlegroundLoader.GetBridgeBundleName(CustomizeAssetName), Bundle("GameObject " + CustomizeAssetName) },
                // The rooms' graphics, one bundle a room, named as GraphicUtils names them.
                { RoomBundleName(Rooms[0]), RoomBundle(Rooms[0]) },
                { RoomBundleName(Rooms[1]), RoomBundle(Rooms[1]) },
                // The rooms' texture atlas (the rooms' shared materials take it).
                { "assets/rooms/Atlases/" + Sh.ResourceLoading.MaterialsManager.GetBundleName("atlas"), Bundle("Texture2D atlas") },
            };
            FilesBase(files);
            FilesBattle(files);
            FilesSocial(files);
            FilesCommerce(files);
            FilesEvents(files);
            FilesItems(files);
            var manifest = new StringBuilder(ManifestVersion + "\n");
            foreach (var file in files.OrderBy(pair => pair.Key, StringComparer.Ordinal))
            {
                manifest.Append(file.Key).Append(" 1 ").Append(file.Value.Length).Append('\n');
            }
            files[LoadResourcesVersions.ManifestFileName] = Text(manifest.ToString());
            return files;
        }

        /// <summary>
        /// The rooms of a new player's castle: a throne room and barracks, first grade, three cells
        /// wide each, side by side on the ground row.
        /// </summary>
        public static readonly Room[] Rooms = CreateCastleRooms();

        private static Room[] CreateCastleRooms()
        {
            var rooms = new List<Room>
            {
                CreateRoom(1, Room.Types.Type.THRONE, "Throne"),
                CreateRoom(2, Room.Types.Type.BARRACKS, "Barracks"),
            };
            CastleRoomsBase(rooms);
            CastleRoomsBattle(rooms);
            CastleRoomsSocial(rooms);
            CastleRoomsCommerce(rooms);
            CastleRoomsEvents(rooms);
            CastleRoomsItems(rooms);
            return rooms.ToArray();
        }

        static partial void FilesBase(Dictionary<string, byte[]> files);
        static partial void FilesBattle(Dictionary<string, byte[]> files);
        static partial void FilesSocial(Dictionary<string, byte[]> files);
        static partial void FilesCommerce(Dictionary<string, byte[]> files);
        static partial void FilesEvents(Dictionary<string, byte[]> files);
        static partial void FilesItems(Dictionary<string, byte[]> files);

        static partial void CastleRoomsBase(List<Room> rooms);
        static partial void CastleRoomsBattle(List<Room> rooms);
        static partial void CastleRoomsSocial(List<Room> rooms);
        static partial void CastleRoomsCommerce(List<Room> rooms);
        static partial void CastleRoomsEvents(List<Room> rooms);
        static partial void CastleRoomsItems(List<Room> rooms);

        static partial void SettingsBase(SettingsEntries settings);
        static partial void SettingsBattle(SettingsEntries settings);
        static partial void SettingsSocial(SettingsEntries settings);
        static partial void SettingsCommerce(SettingsEntries settings);
        static partial void SettingsEvents(SettingsEntries settings);
        static partial void SettingsItems(SettingsEntries settings);

        /// <summary>
        /// The settings entries the parts add: entries of a list section under its tag
        /// (SettingsTags), single sections in place of their plain form, and values of a single
        /// section's fields (by the generated constructor's parameter name, such as "_id") that
        /// several parts set in its plain form.
        /// </summary>
        public class SettingsEntries
        {
            public readonly Dictionary<uint, List<IMessageLite>> Lists = new Dictionary<uint, List<IMessageLite>>();
            public readonly Dictionary<Type, IMessageLite> Sections = new Dictionary<Type, IMessageLite>();
            public readonly Dictionary<Type, Dictionary<string, object>> Values = new Dictionary<Type, Dictionary<string, object>>();

            public void SetValue(Type section, string parameter, object value)
            {
                if (!Values.ContainsKey(section))
                {
                    Values[section] = new Dictionary<string, object>();
                }
                Values[section][parameter] = value;
            }

            public void Add(uint tag, IMessageLite entry)
            {
                if (!Lists.ContainsKey(tag))
                {
                    Lists[tag] = new List<IMessageLite>();
                }
                Lists[tag].Add(entry);
            }

            public void Set(IMessageLite section)
            {
                Sections[section.GetType()] = section;
            }

            /// <summary>
            /// Adds entries to a list field of a single section that several parts fill; with a key,
            /// those of a key already there are left out.
            /// </summary>
            public void Join<T>(Type section, string parameter, IEnumerable<T> entries, Func<T, int> key = null)
            {
                Dictionary<string, object> values;
                object list;
                var joined = Values.TryGetValue(section, out values) && values.TryGetValue(parameter, out list) ? new List<T>((IEnumerable<T>) list) : new List<T>();
                joined.AddRange(key == null ? entries : entries.Where(entry => joined.All(other => key(other) != key(entry))));
                SetValue(section, parameter, joined);
            }
        }

        /// <summary>
        /// A price (or any resources) of one resource.
        /// </summary>
        public static Resources Price(ResourceType type, int value)
        {
            return new Resources(new List<Resources.Types.ResourceValue> { new Resources.Types.ResourceValue(type, value) });
        }

        /// <summary>
        /// A reward of one resource.
        /// </summary>
        public static Reward ResourceReward(ResourceType type, int value)
        {
            return new Reward(Reward.Types.Type.RESOURCES_REWARD).SetExtension(Sh.ServerInteraction.ResourcesReward.Ext, new Sh.ServerInteraction.ResourcesReward(Price(type, value)));
        }

        /// <summary>
        /// A skeleton (JSON) with no bones, slots or attachments, and the animations that units and the
        /// auto-clicker play, each a second long (an attack half a second) and ending in an "end"
        /// event; the auto-clicker's "collect" clicks half-way, at its "action" event.
        /// </summary>
        private static readonly string SkeletonJson = "{\"animations\":{" + string.Join(",",
            new[] { "idle", "idle_head", "walk", "run", "panic", "fun", "attack", "attack_down", "death", "win", "lose", "collect" }
                .Select(name => "\"" + name + "\":{\"events\":[" + (name == "collect" ? "{\"time\":0.5,\"name\":\"action\"}," : "")
                    + "{\"time\":" + (name == "attack" ? "0.5" : "1") + ",\"name\":\"end\"}]}")) + "}}";

        /// <summary>
        /// A unit skeleton's bundles, as AnimationUtils reads them: the skeleton's bundle holds its
        /// data (SkeletonJson) and the descriptor naming its atlas for each graphics quality (no
        /// textures); the atlas's bundle (of this quality) holds the atlas text (a line break: no
        /// pages).
        /// </summary>
        private static void SkeletonBundles(Dictionary<string, byte[]> files, string skeleton)
        {
            var descriptor = new MemoryStream();
            using (var writer = new BinaryWriter(descriptor, Encoding.UTF8))
            {
                foreach (string quality in new[] { "high", "mid", "low" })
                {
                    writer.Write(skeleton + "_" + quality);
                    writer.Write(0);
                }
            }
            files["assets/units/" + skeleton + ".skel_" + DeviceUtils.Platform() + ".unity3d"] = Bundle("TextAsset " + skeleton + ".skel.bytes " + Convert.ToBase64String(Text(SkeletonJson)),
                "TextAsset " + skeleton + ".descr.bytes " + Convert.ToBase64String(descriptor.ToArray()));
            string atlas = skeleton + "_" + DeviceUtils.GetGraphicsQualityAsString();
            files["assets/units/" + atlas + "_" + DeviceUtils.Platform() + ".unity3d"] = Bundle("TextAsset " + atlas + " " + Convert.ToBase64String(Text("\n")));
        }

        public const int RoomCellSize = 3;

        private static Room CreateRoom(int id, Room.Types.Type type, string name)
        {
            string lid = "LID.Room." + name;
            var room = new Room(id, type, 1, 1, lid + ".Name", 0, name, lid + ".LongDescription", lid + ".ShortDescription", 0,
                new Resources(new List<Resources.Types.ResourceValue>()), RoomCellSize, 0, false, name, null, null, null, null, null);
            // The throne room's own part (its storage capacity and the rest), plainly filled.
            return type == Room.Types.Type.THRONE
                ? room.SetExtension(ThroneRoomArticle.Ext, (ThroneRoomArticle) Filled(typeof(ThroneRoomArticle), 0, new HashSet<Type>()))
                : room;
        }

        /// <summary>
        /// The settings entries of every part (built once): the settings file holds them, and the
        /// answers read the rooms and goods of any part there.
        /// </summary>
        public static readonly Lazy<SettingsEntries> Entries = new Lazy<SettingsEntries>(() =>
        {
            var entries = new SettingsEntries();
            foreach (Room room in Rooms)
            {
                entries.Add(SettingsTags.Rooms, room);
            }
            // The first player level, from no experience.
            entries.Add(SettingsTags.Levels, new Level(1, 0));
            SettingsBase(entries);
            SettingsBattle(entries);
            SettingsSocial(entries);
            SettingsCommerce(entries);
            SettingsEvents(entries);
            SettingsItems(entries);
            return entries;
        });

        /// <summary>
        /// The settings file is the Settings message's fields, each under its tag (SettingsTags):
        /// the rooms, the first level, and each other single section (a message, not a list) in its plainest
        /// filled form (Filled).
        /// </summary>
        private static byte[] CreateSettings()
        {
            SettingsEntries entries = Entries.Value;
            // The client indexes the file by runs of one tag (LazyCodedInputStreamReader): the
            // fields go in tag order, a list's entries together.
            var fields = new SortedDictionary<uint, List<IMessageLite>>(entries.Lists);
            foreach (FieldInfo tag in typeof(SettingsTags).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                PropertyInfo section = typeof(Settings).GetProperty(tag.Name);
                if (section == null || !typeof(IMessageLite).IsAssignableFrom(section.PropertyType))
                {
                    continue;
                }
                IMessageLite message;
                Dictionary<string, object> values;
                if (!entries.Sections.TryGetValue(section.PropertyType, out message))
                {
                    message = entries.Values.TryGetValue(section.PropertyType, out values)
                        ? (IMessageLite) Filled(section.PropertyType, 0, new HashSet<Type>(), values)
                        : Section(section.PropertyType);
                }
                fields[(uint) tag.GetValue(null)] = new List<IMessageLite> { message };
            }
            using (var memory = new MemoryStream())
            {
                CodedOutputStream output = CodedOutputStream.CreateInstance(memory);
                foreach (var field in fields)
                {
                    foreach (IMessageLite message in field.Value)
                    {
                        if (message == null)
                        {
                            output.WriteRawVarint32(field.Key);
                            output.WriteRawVarint32(0);
                            continue;
                        }
                        output.WriteMessage((int) (field.Key >> 3), message);
                    }
                }
                output.Flush();
                return memory.ToArray();
            }
        }

        private const int MaxFillDepth = 4;

        /// <summary>
        /// A single settings section: filled plainly, except those the boot reads entries of.
        /// </summary>
        private static IMessageLite Section(Type type)
        {
            if (type == typeof(CustomizeCastleSettings))
            {
                return CreateCustomizeCastle();
            }
            if (type == typeof(Happiness))
            {
                // One happiness scale grade over the whole range, and at the first throne grade
                // one point lost an hour while online.
                return new Happiness(0, 100,
                    new List<HappinessScaleGrade> { new HappinessScaleGrade(0, 100, string.Empty, null, null) },
                    new List<HappinessByThroneLevel> { new HappinessByThroneLevel(1, new IntervalValue(3600, 1), null) },
                    null);
            }
            if (type == typeof(LocationBounds))
            {
                // The castle's bounds at the first throne grade: room for the rooms on the
                // ground row and a few rows up.
                return new LocationBounds(0, 0, 0, new List<LocationBounds.Types.SizeFromThroneDependency>
                {
                    new LocationBounds.Types.SizeFromThroneDependency(1, RoomCellSize * 6, 6),
                });
            }
            return (IMessageLite) Filled(type, 0, new HashSet<Type>());
        }

        /// <summary>
        /// The name of the default customization items' textures and prefabs.
        /// </summary>
        public const string CustomizeAssetName = "default";

        /// <summary>
        /// The location's music (the client's MusicIds.MainTheme).
        /// </summary>
        private const string MainTheme = "ambience";

        /// <summary>
        /// Castle customization: every category has its default item (id 1), free (no obtain rule),
        /// which a new castle shows.
        /// </summary>
        private static CustomizeCastleSettings CreateCustomizeCastle()
        {
            var categories = new List<CustomizeCastleCategory>();
            foreach (CustomizeCastleType type in Enum.GetValues(typeof(CustomizeCastleType)))
            {
                var item = (CustomizeCastleItemInfo) Filled(typeof(CustomizeCastleItemInfo), 1, new HashSet<Type>(),
                    new Dictionary<string, object> { { "_id", 1 }, { "_obtainRules", null }, { "_textureName", CustomizeAssetName }, { "_prefabName", CustomizeAssetName }, { "_battlePrefabName", CustomizeAssetName } });
                categories.Add(new CustomizeCastleCategory(type, "LID.Customize." + type, new List<CustomizeCastleItemInfo> { item }));
            }
            return new CustomizeCastleSettings(1, categories, null, null);
        }

        /// <summary>
        /// A message of that type in its plainest filled form: numbers zero, texts empty, lists
        /// empty, and each single sub-message present (filled the same way, a few levels deep, no
        /// type inside itself), as the client reads sections' sub-messages without checks. Built
        /// through the generated constructor that takes every field.
        /// </summary>
        public static object Filled(Type type, int depth, HashSet<Type> path, Dictionary<string, object> values = null)
        {
            if (!typeof(IMessageLite).IsAssignableFrom(type) || depth > MaxFillDepth || path.Contains(type))
            {
                return null;
            }
            ConstructorInfo constructor = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance)
                .Where(candidate => candidate.GetParameters().Length > 0
                    && !candidate.GetParameters().Any(parameter => typeof(ICodedInputStream).IsAssignableFrom(parameter.ParameterType)))
                .OrderByDescending(candidate => candidate.GetParameters().Length)
                .FirstOrDefault();
            if (constructor == null)
            {
                PropertyInfo defaultInstance = type.GetProperty("DefaultInstance", BindingFlags.Public | BindingFlags.Static);
                return defaultInstance != null ? defaultInstance.GetValue(null) : null;
            }
            path.Add(type);
            object[] arguments = constructor.GetParameters()
                .Select(parameter => values != null && values.ContainsKey(parameter.Name) ? values[parameter.Name] : Argument(parameter.ParameterType, depth, path))
                .ToArray();
            path.Remove(type);
            return constructor.Invoke(arguments);
        }

        private static object Argument(Type type, int depth, HashSet<Type> path)
        {
            if (type == typeof(string))
            {
                return string.Empty;
            }
            if (typeof(IMessageLite).IsAssignableFrom(type))
            {
                return Filled(type, depth + 1, path);
            }
            if (type == typeof(ByteString))
            {
                return ByteString.Empty;
            }
            return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
        }

        private static byte[] Text(string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }
    }
}
