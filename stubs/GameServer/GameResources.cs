// Part of the game server stand-in: the resource files the client's boot reads, generated at the
// server's start from the game's own classes in their plainest working form. The settings file
// holds every single settings section of the Settings message, empty; the localization has one
// language (English) with no texts yet; the audio descriptions are empty lists; the bundles the
// boot preloads are blank placeholders. The manifest lists them all with their sizes.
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

namespace GameServer
{
    public static class GameResources
    {
        public const string ManifestVersion = "1";

        /// <summary>
        /// A blank asset bundle: some bytes, no assets.
        /// </summary>
        private static readonly byte[] BlankBundle = Encoding.UTF8.GetBytes("blank asset bundle placeholder");

        public static Dictionary<string, byte[]> Generate()
        {
            var files = new Dictionary<string, byte[]>
            {
                { LoadStaticDataTask.SettingsFileName, CreateSettings() },
                { "localization/languages.json", Text("[{\"name\":\"English\",\"nativeName\":\"English\",\"code\":\"en\",\"order\":0}]") },
                { "localization/localization.lid", Text(string.Empty) },
                { new Sh.Locale("English", "English", "en", 0).GetFile(), Text(string.Empty) },
                { "localization/badWords.bytes", new byte[0] },
                { "assets/audio/music.json", Text("[]") },
                { "assets/audio/sounds.json", Text("[]") },
                { Sh.ResourceLoading.Icons.ResourcesIcons.IconsManifestFileName, Text("{}") },
                { Sh.VisualEffects.Factory.BaseEffectsFactory.GetBattleEffectsBundleFileName(), BlankBundle },
                { ChestResourcesManager.GetCommonChestBundleName(), BlankBundle },
                { Sh.Battle.LoadingTasks.CustomizedCastleBattlegroundLoader.GetCastleBundleName(), BlankBundle },
            };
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
        public static readonly Room[] Rooms =
        {
            CreateRoom(1, Room.Types.Type.THRONE, "Throne"),
            CreateRoom(2, Room.Types.Type.BARRACKS, "Barracks"),
        };

        public const int RoomCellSize = 3;

        private static Room CreateRoom(int id, Room.Types.Type type, string name)
        {
            string lid = "LID.Room." + name;
            return new Room(id, type, 1, 1, lid + ".Name", 0, name, lid + ".LongDescription", lid + ".ShortDescription", 0,
                new Resources(new List<Resources.Types.ResourceValue>()), RoomCellSize, 0, false, name, null, null, null, null, null);
        }

        /// <summary>
        /// The settings file is the Settings message's fields, each under its tag (SettingsTags):
        /// the rooms, and each other single section (a message, not a list) as an empty message.
        /// </summary>
        private static byte[] CreateSettings()
        {
            using (var memory = new MemoryStream())
            {
                CodedOutputStream output = CodedOutputStream.CreateInstance(memory);
                foreach (Room room in Rooms)
                {
                    output.WriteMessage((int) (SettingsTags.Rooms >> 3), room);
                }
                foreach (FieldInfo tag in typeof(SettingsTags).GetFields(BindingFlags.Public | BindingFlags.Static).OrderBy(field => (uint) field.GetValue(null)))
                {
                    PropertyInfo section = typeof(Settings).GetProperty(tag.Name);
                    if (section == null || !typeof(IMessageLite).IsAssignableFrom(section.PropertyType))
                    {
                        continue;
                    }
                    output.WriteRawVarint32((uint) tag.GetValue(null));
                    output.WriteRawVarint32(0);
                }
                output.Flush();
                return memory.ToArray();
            }
        }

        private static byte[] Text(string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }
    }
}
