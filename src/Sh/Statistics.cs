/*
 * Static entry point for statistics reports. Every call only increments SentCount, and SendMetric
 * also writes the metric, value, level and sub type to the log. The overloads all lead to the
 * four-argument SendMetric: a Billing value is passed as its int, and a missing level and sub type
 * are sent as 0. The enums name what can be reported; TimeIntervalStatisticsSender is created
 * enabled once, when the class is first used.
 */
namespace Sh
{
    /// <summary>
    /// Client statistics: loading steps, metrics, durations and client errors. They go to the
    /// analytics service, which is not part of this program: here they are counted and written to
    /// the log only.
    /// </summary>
    public static class Statistics
    {
        /// <summary>
        /// The steps of client loading that can be reported, from Initialized to Finish.
        /// </summary>
        public enum LoadingStep
        {
            Initialized,
            ClientVersionChecked,
            ResourcesVersionAndLocalizationsInited,
            DataLoadedFromServer,
            DataParsed,
            ResourcesLoaded,
            IconsInited,
            SkeletonsInited,
            DataAndResourcesLoaded,
            Authorized,
            LocationLoaded,
            Finish
        }

        public enum Metric
        {
            LoadingStep,
            MainTutorialStepFinished,
            Billing,
            PushNotificationsPermissions,
            Ping,
            Memory,
            FPS,
            Durations
        }

        public enum Billing
        {
            CantBuy
        }

        public enum DurationType
        {
            LogServerCommands
        }

        public enum ClientErrorType
        {
            /// <summary>
            /// Numbering starts at 1, so no error type has the value 0 and each later member is one
            /// more than the one before it: SilentReportHandledException is 2 and ParseException is
            /// 3.
            /// </summary>
            Unhandled = 1,
            SilentReportHandledException,
            ParseException,
            FileSystemError,
            ServerConnectorNetworkError,
            WrongResponseNumber,
            UnansweredCommandsAfterResponse,
            AuthorizationFailedOnServer,
            CheckClientVersionError,
            CannotLoadIcons,
            CustomizationLoadingFailed,
            FailedToLoadBattleGraphic,
            FailedToLoadChestGraphic,
            FailedToLoadUnitAtlas,
            FailedToLoadUnitAtlasTexture,
            FailedToLoadUnitSkeleton,
            FinishBattleError,
            GoToPveError,
            GoToPvpError,
            TourneyBattleError,
            CoopError,
            CoopBattleError,
            ClanResponseError,
            FestivalShopPurchaseError,
            FestivalTravelZoneRefreshError,
            AssetBundlesCollectionError,
            CreateGameNotAllowed,
            DynamicIconsError,
            FailedToLoadResource,
            FakeGameAccess,
            HttpRequestUrlChanged,
            LoggerException,
            LotteryCarouselError,
            LowMemoryWarning,
            ResourceLoaderError,
            SuccessAfterHttpRequestUrlChanged,
            SuccessAfterSwitchToIp,
            SwitchToIp
        }

        public static readonly TimeIntervalStatisticsSender TimeIntervalStatisticsSender = TimeIntervalStatisticsSender.CreateEnabled();

        /// <summary>
        /// Only this class changes the count, through its private setter, and only ever upward.
        /// </summary>
        public static int SentCount { get; private set; }

        public static void SendMetric(Metric metric, Billing value)
        {
            // The Billing member is sent as its int: CantBuy, the only member, becomes 0.
            SendMetric(metric, (int) value);
        }

        public static void SendMetric(Metric metric, int value)
        {
            // Level and sub type default to 0, so SendMetric(Metric.Ping, 80) logs "Statistics
            // Ping: 80 (0, 0)".
            SendMetric(metric, value, 0, 0);
        }

        public static void SendMetric(Metric metric, int value, int level, int subType)
        {
            // Every kind of report is counted here, so SentCount is the total across all methods
            // of this class.
            SentCount++;
            Sh.Utils.Log.Logger.LogFormat("Statistics {0}: {1} ({2}, {3})", metric, value, level, subType);
        }

        public static void ClientError(ClientErrorType errorType)
        {
            SentCount++;
        }

        public static void BattleIsShownToUser()
        {
            SentCount++;
        }

        public static void BattleFinished()
        {
            SentCount++;
        }

        public static void LocationIsShownToUser()
        {
            SentCount++;
        }
    }
}
