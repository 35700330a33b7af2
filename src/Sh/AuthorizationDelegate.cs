/*
 * Each public method takes one string argument and handles a result from platform authorization or
 * services; methods named unused ignore their argument. ContinueAccountsProcess parses a
 * pipe-separated message and updates aliases. If the reported id is the current account, it
 * finishes locally and may raise OnDeviceAccountGameId. Otherwise it asks the server to check
 * accounts. AchievementsHelper.Init subscribes to that event, so it feeds achievement syncing.
 */
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.UI;
using Sh.UnityUI;
using Sh.Utils;
using UnityEngine;

namespace Sh
{
    public class AuthorizationDelegate : MonoBehaviour
    {
        /// <summary>
        /// Raised only from ContinueAccountsProcess, when the reported id is the current account
        /// and Game.Id is nonzero.
        /// </summary>
        public static event CheckAccountsCommand.DeviceAccountGameIdDelegate OnDeviceAccountGameId;
        
        public void SetOpenUdid(string openUdid)
        {
            // When offline, the id is dropped rather than queued.
            if (ServerConnector.Instance.IsOnline())
            {
                SetOpenUdidCommand.Send(openUdid);
            }
        }

        public void OnGameCenterDisabled(string unused)
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
            dialog.InitOkDialog(Localization.Get("LID.GCAuthorization.GCDisabled.Title"),
                Localization.Get("LID.GCAuthorization.GCDisabled.Description"),
                Localization.Get("LID.Ok"));
        }
        
        public void OnGmsAuthorizationError(string errorType)
        {
            // Any error code other than the two listed gets the generic unknown-error message.
            switch (errorType)
            {
                case "NETWORK_ERROR":
                    GuiFactory.ShowMessage(Localization.Get("LID.GmsAuthorization.NetworkError.Title"),
                        Localization.Get("LID.GmsAuthorization.NetworkError.Text"),
                        Localization.Get("LID.Ok"));
                    break;
                case "SERVICE_ERROR":
                    GuiFactory.ShowMessage(Localization.Get("LID.GmsAuthorization.ServiceError.Title"),
                        Localization.Get("LID.GmsAuthorization.ServiceError.Text"),
                        Localization.Get("LID.Ok"));
                    break;
                default:
                    GuiFactory.ShowMessage(Localization.Get("LID.GmsAuthorization.UnknownError.Title"),
                        Localization.Get("LID.GmsAuthorization.UnknownError.Text"),
                        Localization.Get("LID.Ok"));
                    break;
            }
        }
        
        public void AuthenticationCancelled(string unused)
        {
            // The setter persists the flag to SharedData.
            AccountsManager.UserCancelledAuthentication = true;
        }

        public void ContinueAccountsProcess(string idNameAlias)
        {
            // Expects at least four fields, "source|id|nick|alias", where a source of "UA" marks a
            // user action. For example, "UA|123|Bob|" yields the alias Bob.
            var pieces = idNameAlias.Split('|');
            var fromUserAction = (pieces[0] == "UA");
            var id = pieces[1];
            var nick = pieces[2];
            var alias = pieces[3];
            if (alias.Length == 0)
            {
                alias = nick;
            }

            // SetAlias ignores an empty alias, so when both nick and alias are empty no alias
            // changes.
            AccountsManager.Instance.SetAlias(id, AccountsManager.GetBindedAccountType(), alias);
            
            AuthorizationWrapper.CallStateChanged();

            if (id == AccountsManager.Instance.CurrentAccount.Identifier)
            {
                // An empty alias is filled in, and the account is saved only if the filled-in
                // alias is non-empty.
                if (AccountsManager.Instance.CurrentAccount.Alias.Length == 0)
                {
                    AccountsManager.Instance.CurrentAccount.Alias = alias;
                    if (AccountsManager.Instance.CurrentAccount.Alias.Length != 0)
                    {
                        AccountsManager.Instance.SaveToSettings();
                    }
                }
                if (OnDeviceAccountGameId != null && Game.Id != 0)
                {
                    OnDeviceAccountGameId(Game.Id);
                }
                if (fromUserAction)
                {
                    GuiFactory.ShowMessage(Localization.Get("LID.CheckAccounts.MovingToSame.Title"),
                        Localization.Get("LID.CheckAccounts.MovingToSame.Text", alias),
                        Localization.Get("LID.Ok"));
                }
                return;
            }

            // The automatic check is skipped during the main tutorial, but a user action goes
            // ahead regardless.
            if (!Main.Instance.Session.Tutorial.IsUnderMainTutorial() || fromUserAction)
            {
                AfterLocationLoadedCommands.Do(() =>
                {
                    // The context tells the server whether the check came from a user action or
                    // from auto-login.
                    CheckAccountsCommand.Send(id, AccountsManager.GetBindedAccountType(),
                        fromUserAction
                            ? CheckAccountsCommand.SendContext.UserAction
                            : CheckAccountsCommand.SendContext.Autologin);
                });
            }
        }

        public void PushNotificationClicked(string action)
        {
            // The click is handled only after the location has loaded.
            AfterLocationLoadedCommands.Do(() =>
            {
                PushNotificationsManager.PushNotificationClicked(action);
            });
        }

        public void SetAdvertisingId(string advertisingId)
        {
            // Deferred until the location has loaded; SendIfNecessary decides whether anything is
            // actually sent.
            AfterLocationLoadedCommands.Do(() => SetAdvertisingIdCommand.SendIfNecessary(advertisingId));
        }
    }
}
