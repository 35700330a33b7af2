/*
 * Process-wide static settings read by networking, the location, coop, chat and memory handling.
 * The defaults below hold until other code overwrites these public mutable fields. GameUrls is
 * created lazily on first access, and the camera settings object is shared by every reader.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using UnityEngine;

namespace Sh
{
    /// <summary>
    /// The client's settings: server urls, network timeouts and feature switches. The server url
    /// is the one saved under GameUrls' key (PlayerPrefs), else the first default one.
    /// </summary>
    public static class GameSettings
    {
        public class CameraViewSettings
        {
            /// <summary>
            /// Default view offset bounds, from -2 to 2 on each axis.
            /// </summary>
            public Vector2 MinViewOffset = new Vector2(-2f, -2f);
            public Vector2 MaxViewOffset = new Vector2(2f, 2f);
        }

        private static GameUrls _gameUrls;

        public static GameUrls GameUrls
        {
            // Lazy creation means GameUrls reads its saved state only when some code first asks
            // for it.
            get { return _gameUrls ?? (_gameUrls = new GameUrls()); }
        }

        public static readonly CameraViewSettings CameraSettings = new CameraViewSettings();

        /// <summary>
        /// Starts from Unity's Debug.isDebugBuild, which is true in the editor and in development
        /// builds, and can be changed later.
        /// </summary>
        public static bool DebugMode = Debug.isDebugBuild;
        public static bool OfflineData = false;
        public static bool EnableGuiLogger = false;
        public static bool LogFullServerResponses = false;
        public static bool AutoProfileUnityObjects = false;

        /// <summary>
        /// The Http values are seconds, except HttpAttemptsCount, which is a number of tries.
        /// LoadResourcesVersions passes that count straight to its HttpCommand.
        /// </summary>
        public static float HttpReconnectDelay = 3f;
        public static float HttpTimeout = 15f;
        public static float HttpTimeoutNoResult = 30f;
        public static int HttpAttemptsCount = 3;
        public static bool AcceptGzippedResponses = true;
        /// <summary>
        /// 600 seconds is ten minutes.
        /// </summary>
        public static int ServerSessionLengthSeconds = 600;
        public static int ServerTimeDifferenceToPastThreshold = 30;
        /// <summary>
        /// Read as a probability, 0.05 is one in twenty.
        /// </summary>
        public static float ChanceToSendPingStatistics = 0.05f;
        /// <summary>
        /// These two collections start empty and are readonly only as references, so other code may
        /// fill them at run time.
        /// </summary>
        public static readonly List<string> CompromisedHttpUrlsCollection = new List<string>();
        public static readonly Dictionary<string, string> DnsToIpSubstitutionDictionary = new Dictionary<string, string>();

        public static bool LoadSpineResourcesFromLocal = false;
        public static bool EnableEquipmentView = true;
        public static bool EnableProfilePresents = true;
        public static bool DisableCastleCustomizations = false;
        public static bool ShowDropChances = true;
        public static bool DelayedChatMessages = false;
        public static float ClanChatRefreshPeriod = 10f;
        public static int UnitNameMinCharactersCount = 3;
        public static int UnitQueueSize = 5;

        /// <summary>
        /// Coop state and battle map pings (seconds): slow, medium and fast.
        /// </summary>
        public static readonly Coop.CoopPingInterval CoopStatePingSettings = new Coop.CoopPingInterval(60, 20, 5);
        public static readonly Coop.CoopPingInterval CoopBattleMapPingSettings = new Coop.CoopPingInterval(30, 10, 3);

        /// <summary>
        /// The low memory warning interval is in seconds.
        /// </summary>
        public static bool LowMemoryClearUp = true;
        public static bool LowMemorySendMetric = true;
        public static float LowMemoryMinimumSecondsBetweenProcessedWarnings = 60f;

        /// <summary>
        /// Exact device model identifier strings, matched as written.
        /// </summary>
        public static readonly List<string> IPhoneXDeviceModels = new List<string> { "iPhone10,3", "iPhone10,6", "iPhone11,2", "iPhone11,4", "iPhone11,6", "iPhone11,8" };
        public static readonly List<string> IPadXDeviceModels = new List<string> { "iPad8,1", "iPad8,2", "iPad8,3", "iPad8,4" };
    }
}
