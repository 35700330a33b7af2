/*
 * Platform, account and chat type codes with explicit numbers, and the contract for a game
 * request: command numbering, building a full message for a session id and resend count,
 * completion with a response or error, request data and type, and flags for authorization, logging
 * and the disconnect icon.
 */
namespace Sh.ServerInteraction
{
    /// <summary>
    /// Values are set explicitly, so reordering members keeps each number, and no member is 0.
    /// </summary>
    public enum PlatformType
    {
        WINDOWS_PLATFORM = 1,
        ANDROID_PLATFORM = 2,
        IOS_PLATFORM = 3,
    }

    public enum AccountType
    {
        WINDOWS = 1,
        ANDROID = 2,
        GOOGLE_ACCOUNT = 3,
        IOS = 4,
        GAME_CENTER = 5,
        FACEBOOK = 6,
        STEAM = 7,
    }
    
    public enum ChatType
    {
        GLOBAL = 1,
        CLAN = 2,
        TOURNEY = 3,
        CLAN_WAR = 4,
        COOP_INVITES = 5,
        COOP = 6,
    }

    public interface IGameRequest
    {
        bool IsLogDisabled { get; }
        void SetCommandNumber(int lastSentCommandNumber);
        bool IsFlushing();
        BaseRequest CreateFullMessage(string sessionId, int currentResendCount);
        int GetCommandNumber();
        void Complete(BaseResponse response, string error);
        BaseRequest GetRequestData();
        BaseRequest.Types.Type GetRequestType();
        bool ShouldBeAuthorized();
        bool ShouldDisplayDisconnectIcon();
    }
}
