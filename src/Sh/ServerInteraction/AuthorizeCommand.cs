/*
 * Sends the authorization request and handles the server's success, fail and server-url replies.
 * Send packs the current account, platform, build version, local UTC offset and country into one
 * request, optionally with response callbacks. Process applies a successful reply in a fixed
 * order: version info first, then either a scene reload when the resources manifest must be
 * reloaded, or session id, server time, game id, session recreation, ad setup and linked accounts,
 * ending with OnGameIdSet. ProcessFail picks by fail reason among a reload with a local account, a
 * ban or concurrent-login message, a wrong-version notice and an unrecoverable error.
 */
using System;
using System.Linq;
using Sh.UI;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.ServerInteraction
{
    public static class AuthorizeCommand
    {
        /// <summary>
        /// Raised at the end of a successful Process, after the session and linked accounts are
        /// set, with the game id from the reply, which may be 0.
        /// </summary>
        public static event GameIdSetDelegate OnGameIdSet;

        public delegate void GameIdSetDelegate(int gameId);

        public static void Send(Action<BaseResponse> onSuccess, Action<string> onError)
        {
            // Offset of local time from UTC in whole seconds, truncated by the int cast; for UTC+3
            // this is 10800, for UTC-5 it is -18000.
            var timeZone = (int) TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalSeconds;

            var request = new ExtendedGameRequest<AuthorizationRequest>(BaseRequest.Types.Type.AUTHORIZE, AuthorizationRequest.Cmd, new AuthorizationRequest(AccountsManager.Instance.CurrentAccount.Identifier, AccountsManager.Instance.CurrentAccount.Type, DeviceUtils.GetPlatform(), BuildVersion.Version, timeZone, DeviceUtils.GetCountry()));

            // Callbacks are attached only when at least one is given; with both null the request
            // is sent without them.
            if (onSuccess != null || onError != null)
            {
                request.SetAnyResponseCompleteDelegate(onSuccess, onError);
            }

            ServerConnector.Instance.Send(request);
        }

        public static void Process(BaseResponse response)
        {
            var authorizationResponce = response.GetExtension(AuthorizationResponse.Cmd);

            Log.Logger.Log($"Authorize Response: game id {authorizationResponce.GameId}");

            ClientVersionCommand.ProcessInfo(authorizationResponce.VersionInfo);

            // When the manifest must be reloaded, the scene reloads and the method returns: no
            // session id, server time or game id from this reply is applied.
            if (GameSettings.GameUrls.ShouldReloadResourcesManifest())
            {
                Main.Instance.SceneController.Reload(ReloadReason.ResourcesChanged);
                return;
            }

            ServerConnector.Instance.SetSessionId(authorizationResponce.SessionId);
            
            var serverTime = authorizationResponce.OperationTime;

            Main.Instance.TimeUpdater.StartWithServerTime(serverTime);

            Game.SetGameId(authorizationResponce.GameId);
            MRGSWrapper.Authorize(authorizationResponce.GameId);

            Main.Instance.RecreateSession(authorizationResponce);

            IronSource.Agent.setUserId(authorizationResponce.GameId.ToString());
            IronSource.Agent.init(Main.Instance.ProjectFactory.GetIronSourceAppKey(), IronSourceAdUnits.REWARDED_VIDEO);

            AccountsManager.Instance.LinkedAccounts = authorizationResponce.LinkedAccountsList;
            // With a Facebook login present, a linked Facebook account whose id differs from the
            // last logged-in Facebook account causes a logout; if no such account is linked, the
            // login is kept.
            if (FacebookManager.IsLoggedIn() && FacebookManager.LastLoggedAccount != null)
            {
                var linkedFacebookAccount = AccountsManager.Instance.LinkedAccounts.FirstOrDefault(acc => acc.Type == AccountType.FACEBOOK && acc.Account != FacebookManager.LastLoggedAccount.Identifier);
                if (linkedFacebookAccount != null)
                {
                    FacebookManager.Logout();
                }
            }

            if (OnGameIdSet != null)
                OnGameIdSet(authorizationResponce.GameId);

            if (authorizationResponce.GameId == 0)
                Log.Logger.Error($"{nameof(AuthorizeCommand)}.{nameof(Process)} game id is 0");
        }

        public static void ProcessChangeServerUrl(BaseResponse response)
        {
            var changeServerUrlResponse = response.GetExtension(ChangeServerUrlResponse.Cmd);
            // Replaces the server node list with the urls from the reply; nothing else is changed
            // here.
            GameSettings.GameUrls.ChangeNode(changeServerUrlResponse.UrlsList);
        }

        public static void ProcessFail(BaseResponse response)
        {
            var failResponse = response.GetExtension(AuthorizationFailResponse.Cmd);
            switch (failResponse.FailReason)
            {
                case AuthorizationFailResponse.Types.FailReason.CREATE_GAME_NOT_ALLOWED:
                    // Game creation is refused, so the current account is swapped for a newly
                    // created local one and the scene reloads with it set.
                    ErrorHandler.LogError($"{nameof(AuthorizeCommand)}.{nameof(ProcessFail)} CREATE_GAME_NOT_ALLOWED", Statistics.ClientErrorType.CreateGameNotAllowed);
                    AccountsManager.Instance.SetCurrentAccount(AccountsManager.CreateLocalAccount());
                    Main.Instance.SceneController.Reload(ReloadReason.FromAuthorizationError);
                    break;
                case AuthorizationFailResponse.Types.FailReason.BANNED:
                    // The ban time is measured against the response's CurrentTime when present,
                    // otherwise against the client's GameTime.ServerTime.
                    ProcessBanned(failResponse, response.HasCurrentTime ? response.CurrentTime : GameTime.ServerTime);
                    break;
                case AuthorizationFailResponse.Types.FailReason.INVALID_CLIENT:
                    GuiFactory.ShowWrongClientVersion();
                    break;
                case AuthorizationFailResponse.Types.FailReason.CONCURRENT_AUTHORIZED:
                    // Same sequence as in ProcessBanned: loading scene shown, all activity paused,
                    // progress hidden, then the message dialog on top.
                    Main.Instance.SceneController.ShowLoadingScene();
                    Main.Instance.PauseAllActivity();
                    Main.Instance.SceneController.HideLoadingProgress();

                    // OK flags the next authorization as forced and reloads the scene.
                    Action onOk = delegate
                    {
                        AuthorizeTask.SetForcedAuthorizationNextTime();
                        Main.Instance.SceneController.Reload(ReloadReason.FromShowWindow);
                    };

                    var dialog = GuiFactory.ShowMessage(
                        Localization.Get("LID.ConcurrentAuthorizationError.Caption"),
                        Localization.Get("LID.ConcurrentAuthorizationError.Message"),
                        Localization.Get("LID.ConcurrentAuthorizationError.ReloadButton"),
                        onOk);

                    dialog.DoNotCloseOnOk();

                    break;
                default:
                    // Any other reason ends in an unrecoverable error whose text includes the
                    // reason name.
                    ServerConnector.Instance.UnrecoverableError("Authorization failed: " + failResponse.FailReason, ErrorType.AuthorizationFailedOnServer);
                    break;
            }
        }

        private static void ProcessBanned(AuthorizationFailResponse response, int serverTime)
        {
            // When the fail reply carries a game id, it is still passed to MRGSWrapper.Authorize
            // even though authorization failed.
            if (response.HasGameId)
            {
                MRGSWrapper.Authorize(response.GameId);
            }

            string message;
            Action onOk;
            switch (response.BanInfo.Reason)
            {
                case AuthorizationFailResponse.Types.BannedReason.DEFAULT:
                    // A temporary ban shows the remaining time, ExpireTime minus serverTime,
                    // formatted by FormatSeconds with argument 2; for ExpireTime 5000 and
                    // serverTime 1400 that is 3600 seconds. Without an expire time the permanent
                    // message is shown.
                    message = response.BanInfo.HasExpireTime ? Localization.Get("LID.BannedWindow.MessageTemporary", DateUtils.FormatSeconds(response.BanInfo.ExpireTime - serverTime, 2)) : Localization.Get("LID.BannedWindow.Message");
                    onOk = MRGSWrapper.OpenSupport;
                    break;
                case AuthorizationFailResponse.Types.BannedReason.SUSPICIOUS_REFUNDS:
                    message = Localization.Get("LID.BannedWindow.ForRefunds.Message");
                    onOk = MRGSWrapper.OpenSupportOnMakeRequestCategory;
                    break;
                // An unknown reason is logged as an error and falls back to the default message
                // and the plain support action.
                default:
                    Log.Logger.Error($"{nameof(AuthorizeCommand)}.{nameof(ProcessBanned)} unknown reason");
                    message = Localization.Get("LID.BannedWindow.Message");
                    onOk = MRGSWrapper.OpenSupport;
                    break;
            }

            Main.Instance.SceneController.ShowLoadingScene();
            Main.Instance.PauseAllActivity();
            Main.Instance.SceneController.HideLoadingProgress();
            
            var dialog = GuiFactory.ShowMessage(
                Localization.Get("LID.BannedWindow.Caption"),
                message,
                Localization.Get("LID.BannedWindow.OkButton"),
                onOk);

            dialog.DoNotCloseOnOk();
        }
    }
}
