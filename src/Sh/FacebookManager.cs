/*
 * Wraps the Facebook Unity SDK in static state shared by all callers. Initialize starts the SDK.
 * InitCallback then runs any actions queued while the SDK was uninitialized, activates the app
 * and, if a session already exists, goes through OnLoggedIn. Interactive logins reach OnLoggedIn
 * through AuthCallback, which then leads to RequestAccountInfo and OnLoginInfoGot; that last step
 * records the account, raises AccountInfoGot and may send an account check. LoggedInEvent is
 * raised on login, and again with false once a logout polled by a coroutine has taken effect.
 */
using System;
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using Facebook.Unity;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;
using System.Collections;
using Sh.Utils;

using Object = UnityEngine.Object;
using Screen = UnityEngine.Screen;
using Debug = UnityEngine.Debug;
using Log = Sh.Utils.Log;

namespace Sh
{
    internal static class FacebookManager
    {
        //==================================== PUBLIC INTERFACE====================================

        public static event Action<bool> LoggedInEvent;
        /// <summary>
        /// Raised only after OnLoginInfoGot has accepted an account and set LastLoggedAccount and
        /// CurrentFacebookAccountId.
        /// </summary>
        public static event Action AccountInfoGot;
        /// <summary>
        /// Holds the Graph id of the latest accepted login; Logout clears LastLoggedAccount but
        /// leaves this value unchanged.
        /// </summary>
        public static string CurrentFacebookAccountId { get; private set; }

        public static Account LastLoggedAccount { get; private set; }

        /// <summary>
        /// Actions waiting for SDK initialization. LogPurchase creates the list lazily, and
        /// InitCallback runs it in order and then discards it; null means nothing is queued.
        /// </summary>
        static IList<Action> _actionsAfterInit;

        /// <summary>
        /// On the first call InitCallback runs once the SDK finishes; later calls only report app
        /// activation.
        /// </summary>
        public static void Initialize()
        {
            if (!FB.IsInitialized)
            {
                Log.Logger.Log("FacebookManager.Initialize calling Init");
                FB.Init(InitCallback, OnHideUnity);
            }
            else
            {
                Log.Logger.Log("FacebookManager.Initialize calling ActivateApp");
                FB.ActivateApp();
            }
        }

        public static void OpenCommunity()
        {
            Application.OpenURL("https://community.example/");
        }

        public static bool IsLoggedIn()
        {
            return FB.IsLoggedIn;
        }

        /// <summary>
        /// Login and the token are checked first because CurrentAccessToken can be null; the result
        /// is false whenever the granted permissions lack user_friends.
        /// </summary>
        public static bool IsContainsUserFriendsPermission()
        {
            return FB.IsLoggedIn && AccessToken.CurrentAccessToken != null && AccessToken.CurrentAccessToken.Permissions.Contains("user_friends");
        }

        /// <summary>
        /// Does nothing, and never invokes callback, when not logged in. With limit 25 and offset
        /// 50 the request path is /me/friends?fields=id,installed&amp;limit=25&amp;offset=50.
        /// </summary>
        public static void RequestFriends(FacebookDelegate<IGraphResult> callback, int limit, int offset)
        {
            if (!FB.IsLoggedIn)
            {
                Log.Logger.Log("FacebookManager RequestFriends skipped because !IsLoggedIn");
                return;
            }
            FB.API("/me/friends?fields=id,installed&limit=" + limit.ToString() + "&offset=" + offset.ToString(), HttpMethod.GET, callback);
        }

        static void InitCallback()
        {
            if (!FB.IsInitialized)
            {
                // When the SDK reports it is not initialized, queued actions stay queued and no
                // activation or login handling happens.
                Log.Logger.Warning("FacebookManager.InitCallback not initialized");
                return;
            }

            if (null != _actionsAfterInit)
            {
                // Each action runs in its own try, so a failing one is reported and the rest still
                // run; the list is dropped afterwards so none of them runs twice.
                foreach (var action in _actionsAfterInit)
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        ErrorHandler.SilentReportException("exception in facebook actions after init ", e);
                    }
                }

                _actionsAfterInit = null;
            }

            Log.Logger.Log("FacebookManager.InitCallback ActivateApp");
            FB.ActivateApp();

            // A session the SDK already holds is treated as autologin, with fromUserAction false.
            if (FB.IsLoggedIn)
            {
                Log.Logger.Log("FacebookManager.InitCallback OnLoggedIn");
                OnLoggedIn();
            }
        }

        static void OnHideUnity(bool isGameShown)
        {
        }

        /// <summary>
        /// Listeners are notified first. The account request is then skipped during the main
        /// tutorial unless the user logged in themselves; otherwise it waits until a location has
        /// loaded.
        /// </summary>
        static void OnLoggedIn(bool fromUserAction = false)
        {
            if (LoggedInEvent != null)
                LoggedInEvent(fromUserAction);

            if (!FB.IsLoggedIn) return;
            if (Main.Instance.Session.Tutorial.IsUnderMainTutorial() && !fromUserAction) return;

            AfterLocationLoadedCommands.Do(() => RequestAccountInfo(fromUserAction));
        }

        static void RequestAccountInfo(bool fromUserAction)
        {
            // Login is checked again because this runs later, after the location has loaded. The
            // callback carries fromUserAction through to OnLoginInfoGot.
            if (!FB.IsLoggedIn) return;
            FB.API("/me?fields=id,first_name,last_name", HttpMethod.GET,
                (IGraphResult result) => OnLoginInfoGot(result, fromUserAction));
        }

        static void OnLoginInfoGot(IGraphResult result, bool fromUserAction)
        {
            // A Graph error ends processing quietly, so AccountInfoGot does not fire.
            if (result.Error != null)
            {
                return;
            }

            if (FB.IsLoggedIn)
            {
                var resultDictionary = result.ResultDictionary;
                
                string firstName;
                // Each field falls back to empty when it is absent or not a string. For example,
                // first_name Ann with no last_name gives "Ann ", which Trim turns into Ann; if
                // both are missing the name is empty.
                if (!resultDictionary.TryGetValue("first_name", out object firstId) || !(firstId is string))
                    firstName = String.Empty;
                else
                    firstName = (string)firstId;

                string lastName;
                if (!resultDictionary.TryGetValue("last_name", out object lastId) || !(lastId is string))
                    lastName = String.Empty;
                else
                    lastName = (string)lastId;

                string name = (firstName + " " + lastName).Trim();

                string idString;
                if (!resultDictionary.TryGetValue("id", out object realId) || !(realId is string))
                    idString = String.Empty;
                else
                    idString = (string)realId;

                // An id that is empty or has non-digit characters is only logged; processing
                // continues with that id.
                if (string.IsNullOrEmpty(idString) || !idString.All(char.IsDigit))
                {
                    Log.Logger.Error("Facebook wrong id, rawResult: " + result.RawResult);
                }

                // An automatic login whose id is not linked to a local account is undone by
                // logging out. A user-initiated login continues, so the account check below can
                // handle it.
                if (!fromUserAction && !AccountsManager.Instance.IsLinkedAccount(AccountType.FACEBOOK, idString))
                {
                    Logout();
                    return;
                }

                LastLoggedAccount = new Account(idString, AccountType.FACEBOOK, name);
                AccountsManager.Instance.SetAlias(idString, AccountType.FACEBOOK, name);

                CurrentFacebookAccountId = idString;

                if (AccountInfoGot != null)
                    AccountInfoGot();

                // The check runs only for an id that is not the current account, and for autologin
                // only outside the main tutorial. It is sent after the location loads, with a
                // context telling a user action from an autologin.
                if (!AccountsManager.Instance.IsCurrentAccount(idString) && (!Main.Instance.Session.Tutorial.IsUnderMainTutorial() || fromUserAction))
                {
                    AfterLocationLoadedCommands.Do(() =>
                    {
                        CheckAccountsCommand.Send(idString, AccountType.FACEBOOK,
                            fromUserAction ? CheckAccountsCommand.SendContext.UserAction : CheckAccountsCommand.SendContext.Autologin);
                    });
                }
            }
        }

        public static void Invite()
        {
            FB.Mobile.AppInvite(new Uri("http://static.game.example/opengraph/v2/applink.html"));
        }

        /// <summary>
        /// Sends an app request to the one friend in data.Account; the request's result decides
        /// whether GiftsManager sends the gift or records a cancellation.
        /// </summary>
        public static void SendGiftMessage(FindFriendsResponse.Types.SocialFriend data)
        {
            Log.Logger.Log("FacebookManager.SendGiftMessage: start");
            var msg = Localization.Get("LID.Facebook.GiftText");
            var friends = new List<string> { data.Account };
            FB.AppRequest(
                msg,
                friends,
                null,
                null,
                null,
                null,
                Localization.Get("LID.Facebook.GiftTitle"),
                result =>
                {
                    Log.Logger.Log("FacebookManager.SendGiftMessage result: " + result);
                    // A result missing either the to key or the request key counts as cancelled.
                    bool cancelled = !result.ResultDictionary.ContainsKey("to") || !result.ResultDictionary.ContainsKey("request");
                    // When no game instance exists or the server is offline, handling is deferred
                    // to GiftsManager.OnInit. The cancelled flag is computed now and captured by
                    // the handler.
                    if (Game.Instance == null || !ServerConnector.Instance.IsOnline())
                    {
                        GiftsManager.OnInit += () => 
                            {
                                if (cancelled)
                                {
                                    Main.Instance.Session.GiftsManager.FacebookGiftMessageCancelled(data);
                                }
                                else
                                {
                                    Main.Instance.Session.GiftsManager.Send(data);
                                }
                            };
                    }
                    else
                    {
                        if (cancelled)
                        {
                            Main.Instance.Session.GiftsManager.FacebookGiftMessageCancelled(data);
                        }
                        else
                        {
                            Main.Instance.Session.GiftsManager.Send(data);
                        }
                    }
                });
        }

        public static void Login()
        {
            // From a location that is not the normal one, the scene reloads and no login starts;
            // the caller must call Login again afterwards.
            if (Game.IsNotOurNormalLocation())
            {
                Main.Instance.SceneController.Reload(ReloadReason.ReturnFromVisit);
                return;
            }

            FB.LogInWithReadPermissions(new List<string>() { "public_profile", "email", "user_friends" }, AuthCallback);
        }

        /// <summary>
        /// LastLoggedAccount is cleared at once. The polling coroutine starts only if LoggedInEvent
        /// has subscribers, so with none, afterLogout is never invoked.
        /// </summary>
        public static void Logout(Action afterLogout = null)
        {
            LastLoggedAccount = null;
            FB.LogOut();
            if (LoggedInEvent != null)
                Main.Instance.StartCoroutine(CheckForSuccessfulLogout(afterLogout));
        }

        /// <summary>
        /// Polls every 0.1 seconds for as long as the SDK reports a login, then raises
        /// LoggedInEvent(false) and runs afterLogout.
        /// </summary>
        static IEnumerator CheckForSuccessfulLogout(Action afterLogout = null)
        {
            while (FB.IsLoggedIn)
                yield return new WaitForSeconds(0.1f);

            if (LoggedInEvent != null)
                LoggedInEvent(false);
            if (afterLogout != null)
                afterLogout();
        }

        /// <summary>
        /// Also called from ShareScreenshot after the publish-permission login. On failure, the
        /// current token is refreshed only when an error message is present; a cancel with no error
        /// does nothing.
        /// </summary>
        public static void AuthCallback(ILoginResult result)
        {
            if (FB.IsLoggedIn)
            {
                OnLoggedIn(true);
            }
            else
            {
                if (!string.IsNullOrEmpty(result.Error))
                    FB.Mobile.RefreshCurrentAccessToken();
            }
        }

        public static void LogPurchase(float usdValue, int paymentNumber)
        {
            // Before initialization the call queues itself with the same arguments and returns,
            // and InitCallback replays it.
            if (!FB.IsInitialized)
            {
                Log.Logger.Warning("FacebookManager.LogPurchase not initialized (postponed)");
                if (_actionsAfterInit == null)
                    _actionsAfterInit = new List<Action>();
                _actionsAfterInit.Add(() => LogPurchase(usdValue, paymentNumber));
                return;
            }
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // PaymentNumber is left out when it is zero.
            if (paymentNumber != 0)
            {
                parameters["PaymentNumber"] = paymentNumber;
            }
            parameters["Level"] = Game.Instance.Location.LevelManager.CurrentLevel;
            parameters["Currency"] = "USD";

            // Account age in seconds selects the cohort events. Each test is separate, so a young
            // account logs several: 604800 is 7 days of seconds and 2419200 is 28. An account
            // registered 3 days ago (259200 seconds) logs Purchases7D, Purchases28D, PurchasesAll
            // and the purchase, but not Purchases1D.
            if (GameTime.ServerTime - Main.Instance.Session.Owner.AccountRegistrationTime < TimeConsts.SecondsInADay)
            {
                FB.LogAppEvent("Purchases1D", usdValue, parameters);
            }

            if (GameTime.ServerTime - Main.Instance.Session.Owner.AccountRegistrationTime < 604800)
            {
                FB.LogAppEvent("Purchases7D", usdValue, parameters);
            }

            if (GameTime.ServerTime - Main.Instance.Session.Owner.AccountRegistrationTime < 2419200)
            {
                FB.LogAppEvent("Purchases28D", usdValue, parameters);
            }

            FB.LogAppEvent("PurchasesAll", usdValue, parameters);

            FB.LogPurchase(usdValue, "USD", parameters);
        }

        /// <summary>
        /// Logged only while logged in, unlike LogPurchase, which needs only initialization.
        /// </summary>
        public static void LogAchievedLevelEvent(int level)
        {
            if (!FB.IsLoggedIn) return;
            FB.LogAppEvent("fb_mobile_level_achieved", level);
        }
        
        public static void LogCompletedTutorialEvent()
        {
            if (!FB.IsLoggedIn) return;
            FB.LogAppEvent("fb_mobile_tutorial_completion");
        }

        /// <summary>
        /// Without a login holding publish_actions, the method asks for that permission first and
        /// shares only if the returned token includes it; otherwise it shares at once.
        /// </summary>
        public static void ShareScreenshot(byte[] picture)
        {
            if (!FB.IsLoggedIn || !AccessToken.CurrentAccessToken.Permissions.Contains("publish_actions"))
            {
                if (Game.IsNotOurNormalLocation())
                {
                    Main.Instance.SceneController.Reload(ReloadReason.ReturnFromVisit);
                    return;
                }

                FB.LogInWithPublishPermissions(
                    new List<string>() { "publish_actions" },
                    result =>
                    {
                        // A non-null token goes through AuthCallback, so login listeners and
                        // account info update as they do for a normal login.
                        if (result.AccessToken != null)
                        {
                            FacebookManager.AuthCallback(result);
                            if (result.AccessToken.Permissions.Contains("publish_actions"))
                                SharePicture(picture);
                        }
                        else
                        {
                            Log.Logger.Warning("FB needs publish_actions permissions for posting");
                            if (!string.IsNullOrEmpty(result.Error))
                                FB.Mobile.RefreshCurrentAccessToken();
                        }
                    }
                );
            }
            else
            {
                SharePicture(picture);
            }
        }

        /// <summary>
        /// Uploads the bytes as the image form field named screenshot.jpg to me/photos. On success
        /// the server is told through FacebookCommands.SendRepostRequest; on error the session is
        /// logged out and ShareScreenshot runs again, asking for the publish permission anew.
        /// </summary>
        static void SharePicture(byte[] picture)
        {
            var form = new WWWForm();
            form.AddBinaryData("image", picture, "screenshot.jpg");
            FB.API("me/photos", HttpMethod.POST, result =>
            {
                if (!string.IsNullOrEmpty(result.Error))
                {
                    Log.Logger.Log("Facebook.SendGiftMessage result: " + result.RawResult);
                    FB.LogOut();
                    ShareScreenshot(picture);
                }
                else
                {
                    FacebookCommands.SendRepostRequest();
                }
            }, form);
        }
    }
}
