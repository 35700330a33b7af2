using Sh.UI;
using Sh.Utils.Log;
using System;

namespace Sh.ServerInteraction
{
	public static class CheckAccountsCommand
	{
		public enum SendContext
		{
			Autologin, //контекст, в котором реквест отправляется при автологине
			UserAction, //когда игрок явно производит какое-то действие (авторизация в аккаунте через UI)
		}

		public delegate void DeviceAccountGameIdDelegate(int gameId);
		
		//вызывается, когда сервер присылает игровой айдишник для текущего device аккаунта
		public static event DeviceAccountGameIdDelegate OnDeviceAccountGameId; 

		public static void Send(string account, AccountType accountType, SendContext sendContext)
		{
			// Every external call starts with a retry count of 0.
			Send(account, accountType, sendContext, retryRequestsCount: 0);
		}

        private const int MaxRetryCount = 3;
		private static void Send(string account, AccountType accountType, SendContext sendContext,
			int retryRequestsCount)
		{
			var accountData = new AccountData(account, accountType);

			var request = new ExtendedGameRequest<CheckAccountRequest>(
				BaseRequest.Types.Type.CHECK_ACCOUNTS,
				CheckAccountRequest.Cmd,
				new CheckAccountRequest(accountData));
			// The lambda captures the original account, type, context and retry count, so a resend
			// repeats the same request.
			request.SetAnyResponseCompleteDelegate(response => { OnResponse(response, account, accountType, sendContext, retryRequestsCount); }, OnHttpError);

			ServerConnector.Instance.Send(request);
		}

		/// <summary>
		/// HTTP errors are only logged. They are never retried and never reach the user.
		/// </summary>
		private static void OnHttpError(string error)
		{
			Logger.Warning("CheckAccountsCommand.OnError: " + error);
		}

        //для случая, когда сервер по какой-то причине вернул неожиданный респонс, можно попробовать его запросить снова, поэтому нужны эти параметр
        private static void OnResponse(BaseResponse response, string requestedAccount, AccountType requestedAccountType, SendContext sendContext, 
			int retryRequestsCount)
		{
			if (response.Type != BaseResponse.Types.Type.CHECK_ACCOUNTS)
			{
				Logger.Warning("CheckAccountsCommand.OnResponse: unexpected response type " + response.Type + " (retry count " + retryRequestsCount + ")");
				// A response of the wrong type is resent with the same arguments and the count
				// raised by one. Since Send starts at 0, there are at most three resends and four
				// requests in total. After that, the reply is dropped without any message to the
				// user.
				if (retryRequestsCount < MaxRetryCount)
				{
					Send(requestedAccount, requestedAccountType, sendContext, retryRequestsCount: retryRequestsCount + 1);	
				}
				return;
			}

			var tmpResult = response.GetExtension<CheckAccountResponse>(CheckAccountResponse.Cmd);
			Logger.Log("CheckAccounts::Process Response: " + ProtoUtils.ProtoToCompactString(tmpResult));

			var accountDataExt = tmpResult.AccountDataExt;
			var sentAccountData = accountDataExt.AccountData;
			Logger.Log("CheckAccounts::Process Response: Id : " + sentAccountData.Account + " type: " + sentAccountData + " gameId: " + (accountDataExt.HasGameId ? accountDataExt.GameId.ToString() : "no") + " sendContext: " + sendContext);
			
			// This runs in every context, including Autologin, and before the UserAction filter
			// below. It reports the id only when the returned account is of the bound account
			// type.
			if (accountDataExt.HasGameId 
				&& sentAccountData.Type == AccountsManager.GetBindedAccountType() 
				&& OnDeviceAccountGameId != null)
			{
				OnDeviceAccountGameId(accountDataExt.GameId);
			}
			
			//логика обработки данных ниже касается только тех случаев, когда аккаунт находится в руках пользователя,
			//поэтому для контекста отправки Autologin оно не актуально
			if (sendContext != SendContext.UserAction)
			{
				return;
			}

			// When the account already belongs to this game id, only Game Center shows a message.
			// Other account types end here silently.
			if (accountDataExt.HasGameId && accountDataExt.GameId == Game.Id)	//попытка привязать аккаунт, который уже привязан к тому же игровому id (то есть, к тому же аккаунту), что и на клиенте; показываем сообщение о том, что подобные действия не имеют смысла (например, пользователь нажал кнопку привязки Game Center, а на клиенте уже был привязанный Game Center, тот же, что в ответе от сервера)
			{
				if (sendContext == SendContext.UserAction && sentAccountData.Type == AccountType.GAME_CENTER)
				{
					GuiFactory.ShowMessage
					(
						Localization.Get("LID.CheckAccounts.MovingToSame.Title"),
						Localization.Get("LID.CheckAccounts.MovingToSame.Text", AccountsManager.Instance.GetAlias(requestedAccount)),
						Localization.Get("LID.Ok")
					);
				}
			}
			else	//аккаунт не привязан к игровому id клиента: либо ни к какому, либо к другому
			{
				var guiManager = Main.Instance.GuiManager;

                //если включено предложение перебиндиться, но его успели отобразить после этого заросу, то скрываем все
                guiManager.DialogsQueue.RemoveDialogFromQueued<UnityUI.OfferMoveAccountDialog>();
				guiManager.TryPerformActionOnActiveDialog<UnityUI.OfferMoveAccountDialog>(offerMoveAccountDialog => offerMoveAccountDialog.Hide(immediate: true));

				var linkedAccount = AccountsManager.Instance.GetLinkedAccount(sentAccountData.Type);
				if (accountDataExt.HasGameId == false && linkedAccount == null)//ситуация: аккаунт не привязан ни к какому игровому id и на клиенте такого привязанного аккаунта нет; в этом случае мы предлагаем привязать аккаунт
				{
					var accountsDialogConfirmLink = guiManager.ShowDialog<UnityUI.AccountsDialogConfirmLink>();
					accountsDialogConfirmLink.Init(sentAccountData);
				}
				else if (accountDataExt.HasGameId == false && linkedAccount != null)
				{
					if (sentAccountData.Type == AccountType.FACEBOOK)
					{
						GuiFactory.ShowMessage(
						Localization.Get("LID.CheckAccounts.LinkedToOtherFB.Title"), 
						Localization.Get("LID.CheckAccounts.LinkedToOtherFB.Text"), 
						Localization.Get("LID.Ok"));

						FacebookManager.Logout();
					}
					else
					{
                        ShowCreateNewGameDialog(accountDataExt);
                    }
				}
				else if (accountDataExt.HasGameId && accountDataExt.GameId != Game.Id)
				{
					var accountsDialogSelect = guiManager.ShowDialog<UnityUI.AccountsDialogSelect>();
					accountsDialogSelect.Init(accountDataExt);
				}
			}
		}

		private static void ShowCreateNewGameDialog(CheckAccountResponse.Types.AccountDataExt accountData)
		{
            var dialog = Main.Instance.GuiManager.ShowDialog<UnityUI.SimpleDialog>();
            dialog.InitYesNoDialog(Localization.Get("LID.Dialog.CreateNewGame.Title"), Localization.Get("LID.Dialog.CreateNewGame.Text"), Localization.Get("LID.Yes"), Localization.Get("LID.No"));
            dialog.OnYesNo += yes =>
            {
                // Yes switches the current account and reloads the scene. No only closes a
                // Facebook session.
                if (yes)
                {
                    AccountsManager.Instance.SetCurrentAccount(new Account(accountData.AccountData.Account, accountData.AccountData.Type, AccountsManager.Instance.GetAlias(accountData.AccountData.Account)));
                    Main.Instance.SceneController.Reload(ReloadReason.OnBindAccount);
                }
                else
                {
                    if (accountData.AccountData.Type == AccountType.FACEBOOK)
                    {
                        FacebookManager.Logout();
                    }
                }
            };
        }

        public static void Process(BaseResponse response)
		{
		}
	}
}
