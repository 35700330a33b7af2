/*
 * Defines the fixed set of client error kinds as static instances. Each pairs a statistics error
 * code with a set of display options. The constructor is private, so no other instances exist and
 * callers can compare kinds by reference. The error handler reads the code, and asks GetOption
 * whether a kind carries an option such as ShowServerTicket.
 */
using System.Collections.Generic;

namespace Sh
{
    /// <summary>
    /// Kinds of errors the client reports. Each has a unique id (sent with reports and shown in
    /// error ids) and options that decide how it is shown.
    /// </summary>
    public class ErrorType
    {
        public enum Option
        {
            /// <summary>
            /// Given only to the kinds below from AuthorizationFailedOnServer onward, except the
            /// loading errors in between.
            /// </summary>
            ShowServerTicket
        }

        private readonly Statistics.ClientErrorType _uniqueId;
        /// <summary>
        /// Built from the constructor's options. Duplicates collapse into one, and with no options
        /// the set is empty, so GetOption returns false.
        /// </summary>
        private readonly HashSet<Option> _options;

        /// <summary>
        /// params lets each field list zero or more options.
        /// </summary>
        private ErrorType(Statistics.ClientErrorType uniqueId, params Option[] options)
        {
            _uniqueId = uniqueId;
            _options = new HashSet<Option>(options);
        }

        public Statistics.ClientErrorType GetUniqueId()
        {
            return _uniqueId;
        }

        public bool GetOption(Option option)
        {
            return _options.Contains(option);
        }

        public override string ToString()
        {
            // Prints the name of the statistics code.
            return _uniqueId.ToString();
        }

        /// <summary>
        /// Errors nobody caught. LogMessage never treats these as critical.
        /// </summary>
        public static readonly ErrorType Unhandled = new ErrorType(Statistics.ClientErrorType.Unhandled);
        /// <summary>
        /// Exceptions that were caught and reported quietly. They get their own statistics tag and
        /// are never critical.
        /// </summary>
        public static readonly ErrorType SilentReportHandledException = new ErrorType(Statistics.ClientErrorType.SilentReportHandledException);
        public static readonly ErrorType ParseException = new ErrorType(Statistics.ClientErrorType.ParseException);
        public static readonly ErrorType FileSystemError = new ErrorType(Statistics.ClientErrorType.FileSystemError);
        public static readonly ErrorType ServerConnectorNetworkError = new ErrorType(Statistics.ClientErrorType.ServerConnectorNetworkError);
        public static readonly ErrorType WrongResponseNumber = new ErrorType(Statistics.ClientErrorType.WrongResponseNumber);
        public static readonly ErrorType UnansweredCommandsAfterResponse = new ErrorType(Statistics.ClientErrorType.UnansweredCommandsAfterResponse);
        /// <summary>
        /// The first kind with ShowServerTicket. The version check and loading errors that follow
        /// have no options.
        /// </summary>
        public static readonly ErrorType AuthorizationFailedOnServer = new ErrorType(Statistics.ClientErrorType.AuthorizationFailedOnServer, Option.ShowServerTicket);
        public static readonly ErrorType CheckClientVersionError = new ErrorType(Statistics.ClientErrorType.CheckClientVersionError);
        public static readonly ErrorType CannotLoadIcons = new ErrorType(Statistics.ClientErrorType.CannotLoadIcons);
        public static readonly ErrorType FailedToLoadResource = new ErrorType(Statistics.ClientErrorType.FailedToLoadResource);
        public static readonly ErrorType CustomizationLoadingFailed = new ErrorType(Statistics.ClientErrorType.CustomizationLoadingFailed);
        public static readonly ErrorType FailedToLoadBattleGraphic = new ErrorType(Statistics.ClientErrorType.FailedToLoadBattleGraphic);
        public static readonly ErrorType FailedToLoadChestGraphic = new ErrorType(Statistics.ClientErrorType.FailedToLoadChestGraphic);
        public static readonly ErrorType FailedToLoadUnitAtlas = new ErrorType(Statistics.ClientErrorType.FailedToLoadUnitAtlas);
        public static readonly ErrorType FailedToLoadUnitAtlasTexture = new ErrorType(Statistics.ClientErrorType.FailedToLoadUnitAtlasTexture);
        public static readonly ErrorType FailedToLoadUnitSkeleton = new ErrorType(Statistics.ClientErrorType.FailedToLoadUnitSkeleton);
        /// <summary>
        /// This kind and every kind after it carry ShowServerTicket.
        /// </summary>
        public static readonly ErrorType FinishBattleError = new ErrorType(Statistics.ClientErrorType.FinishBattleError, Option.ShowServerTicket);
        public static readonly ErrorType GoToPveError = new ErrorType(Statistics.ClientErrorType.GoToPveError, Option.ShowServerTicket);
        public static readonly ErrorType GoToPvpError = new ErrorType(Statistics.ClientErrorType.GoToPvpError, Option.ShowServerTicket);
        public static readonly ErrorType TourneyBattleError = new ErrorType(Statistics.ClientErrorType.TourneyBattleError, Option.ShowServerTicket);
        public static readonly ErrorType CoopError = new ErrorType(Statistics.ClientErrorType.CoopError, Option.ShowServerTicket);
        public static readonly ErrorType CoopBattleError = new ErrorType(Statistics.ClientErrorType.CoopBattleError, Option.ShowServerTicket);
        public static readonly ErrorType ClanResponseError = new ErrorType(Statistics.ClientErrorType.ClanResponseError, Option.ShowServerTicket);
        public static readonly ErrorType FestivalShopPurchaseError = new ErrorType(Statistics.ClientErrorType.FestivalShopPurchaseError, Option.ShowServerTicket);
        public static readonly ErrorType FestivalTravelZoneRefreshError = new ErrorType(Statistics.ClientErrorType.FestivalTravelZoneRefreshError, Option.ShowServerTicket);
    }
}
