/*
 * Keeps the current account, a table of display aliases and the list of linked accounts in a
 * singleton that is created lazily. The current account is read from the "accounts" setting in
 * SharedData.Common the first time CurrentAccount is read. If that setting is missing or cannot be
 * read, a local account built from the device id is used instead. SaveToSettings writes the
 * current account back as JSON. SetAlias updates the alias table, the current account and any
 * matching linked entry, then queues a server update through AfterLocationLoadedCommands. Two
 * static cancellation flags are cached in memory and persisted in SharedData.Common.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Utils.Log;
using SimpleJSON;

namespace Sh
{
	public class AccountsManager
	{
		private static AccountsManager _instance;

		/// <summary>
		/// Null until the CurrentAccount getter first runs LoadFromSettings; SetCurrentAccount
		/// replaces it directly.
		/// </summary>
		private Account _currentAccount;
		
	    /// <summary>
	    /// Keyed by account identifier alone, not by type, so one identifier used under two account
	    /// types shares a single alias.
	    /// </summary>
	    private readonly Dictionary<string, string> _aliases = new Dictionary<string, string>();

		private readonly List<AccountData> _linkedAccounts = new List<AccountData>();

		/// <summary>
		/// Null means the value has not been read from SharedData yet; the getter fills it on first
		/// read.
		/// </summary>
		private static bool? _userCancelledSwitchGame;
		
		private static bool? _userCancelledAuthentication;

		public IList<AccountData> LinkedAccounts
		{
			get
			{
				return _linkedAccounts;
			}
			set
			{
				// The same list object is cleared and refilled, so references already returned by
				// the getter see the new contents; device account types are dropped, unlike in
				// AddLinkedAccount.
				_linkedAccounts.Clear();
				foreach (var account in value)
				{
					if (!IsLocalAccountType(account.Type))
					{
						_linkedAccounts.Add(account);
					}
				}
			}
		}

		public bool IsLinkedAccount(AccountType accountType, string accountId)
		{
			return _linkedAccounts.Any(account => account.Type == accountType
			                                                     && account.Account == accountId);
		}
		
		public void AddLinkedAccount(AccountData accountData)
		{
			_linkedAccounts.Add(accountData);
		}

		public AccountData GetLinkedAccount(AccountType accountType)
		{
			// Returns the first entry of that type, or null when there is none.
			return _linkedAccounts.Find(account => account.Type == accountType);
		}

		public static AccountsManager Instance
		{
			get
			{
				return _instance ?? (_instance = new AccountsManager());
			}
		}

		public static bool UserCancelledSwitchGame
		{
			get
			{
				return _userCancelledSwitchGame ?? (_userCancelledSwitchGame = SharedData.Common.LoadBool("userCancelledSwitchGame", false)).Value;
			}
			set
			{
				// The setter does not call the getter, so the first set always saves; after that,
				// setting the same value again skips the save.
				if (_userCancelledSwitchGame == null || _userCancelledSwitchGame != value)
				{
					SharedData.Common.SaveBool("userCancelledSwitchGame", value);
					_userCancelledSwitchGame = value;
				}
			}
		}
		
		public static bool UserCancelledAuthentication
		{
			get
			{
				return _userCancelledAuthentication ?? (_userCancelledAuthentication = SharedData.Common.LoadBool("userCancelledAuthentication", false)).Value;
			}
			set
			{
				if (_userCancelledAuthentication == null || _userCancelledAuthentication != value)
				{
					SharedData.Common.SaveBool("userCancelledAuthentication", value);
					_userCancelledAuthentication = value;
				}
			}
		}
		
        public string GetAlias(string accountIdentifier)
        {
	        // An unknown identifier gives an empty string, not null.
	        return _aliases.ContainsKey(accountIdentifier) ? _aliases[accountIdentifier] : string.Empty;
        }

		public void SetAlias(string accountIdentifier, AccountType accountType, string alias)
		{
			// A null or empty alias is ignored, so this method cannot clear an alias.
			if (string.IsNullOrEmpty(alias))
			{
				return;
			}
            if (CurrentAccount.Identifier == accountIdentifier)
            {
                CurrentAccount.Alias = alias;
            }
			_aliases[accountIdentifier] = alias;
			// The linked entry must match both type and identifier, although the alias table above
			// is updated by identifier alone.
			var account = _linkedAccounts.Find(linkedAccountData => linkedAccountData.Type == accountType
			                                                        && linkedAccountData.Account == accountIdentifier);
			// A changed nick replaces the entry with a new AccountData at the end of the list, so
			// list order shifts. The server update is sent only when a linked entry existed and
			// its nick differed, and it is deferred until the location has loaded.
			if (account != null && account.Nick != alias)
			{
				_linkedAccounts.Remove(account);
				_linkedAccounts.Add(new AccountData(account.Account, account.Type, alias));
				AfterLocationLoadedCommands.Do(() => SetAccountDataCommand.Send(accountIdentifier, accountType, alias));
			}
		}
		
		private static Account AccountFromJson(JSONNode node)
		{
			// Any exception thrown while parsing is caught in LoadFromSettings, which then falls
			// back to a fresh local account.
			return new Account(node["identifier"].AsString, (AccountType)node["type"].AsInt, node["alias"].AsString);
		}

		private JSONNode AccountToJson(Account account)
		{
			var node = new JSONClass();
			node["identifier"] = account.Identifier;
			node["type"] = new JSONDataInt((int)account.Type);
			// The account's own alias takes precedence; the alias table is used only when that
			// alias is empty, and the key is omitted when neither has one.
			if (!string.IsNullOrEmpty(account.Alias))
			{
				node["alias"] = new JSONDataString(account.Alias);
			}
			else if (_aliases.ContainsKey(account.Identifier))
			{
				node["alias"] = new JSONDataString(_aliases[account.Identifier]);
			}
			return node;
		}

		public static AccountType GetLocalAccountType()
		{
			return AccountType.ANDROID;
		}
		
		public static bool IsLocalAccountType(AccountType accountType)
		{
			return accountType == AccountType.ANDROID || accountType == AccountType.IOS || accountType == AccountType.WINDOWS;
		}

		public static AccountType GetBindedAccountType()
		{
			return AccountType.GOOGLE_ACCOUNT;
		}

		public static Account CreateLocalAccount()
		{
			// Uses the device id as identifier, the local type (ANDROID) and an empty alias.
			return new Account(MRGSWrapper.GetDeviceId(), GetLocalAccountType(), GetLocalAccountAlias());
		}

		private static string GetLocalAccountAlias()
		{
			return string.Empty;
		}

		private void LoadFromSettings()
		{
			var accountsNode = JSONNode.Parse(SharedData.Common.LoadString("accounts", string.Empty));
            var accountsNodeStr = accountsNode == null ? "null" : accountsNode.ToString();
			Logger.Log("AccountsManager::LoadFromSettings '" + accountsNodeStr + "'.");
			// A null parse result or a missing "current" key produces a fresh local account, which
			// is not saved here.
			if (accountsNode != null && accountsNode["current"] != null)
			{
				try
				{
					_currentAccount = AccountFromJson(accountsNode["current"]);
				}
				catch (Exception)
				{
					_currentAccount = CreateLocalAccount();
				}
			}
			else
			{
				_currentAccount = CreateLocalAccount();
			}
		}

		public void SaveToSettings()
		{
			// Only the current account is persisted; linked accounts and the alias table stay in
			// memory.
			var accountsNode = new JSONClass();
			accountsNode["current"] = AccountToJson(CurrentAccount);
            var accountsString = accountsNode.ToString();
			Logger.Log("AccountsManager::SaveToSettings accounts: '" + accountsString + "'");
			SharedData.Common.SaveString("accounts", accountsNode.ToString());
			SharedData.Save();
			Logger.Log("AccountsManager::SaveToSettings " + CurrentAccount.Type + " id: " + CurrentAccount.Identifier + " alias: " + CurrentAccount.Alias);
		}

		public Account CurrentAccount
		{
			get
			{
				if (_currentAccount == null)
				{
					LoadFromSettings();
				}
				return _currentAccount;
			}
		}

		public bool IsCurrentAccount(string identifier)
		{
			return CurrentAccount.Identifier == identifier;
		}

		public void SetCurrentAccount(Account value)
		{
			// The new account is stored and saved first, then the next authorization is forced.
			_currentAccount = value;
			SaveToSettings();
		    AuthorizeTask.SetForcedAuthorizationNextTime();
            Logger.Log("AccountsManager::SetCurrentAccount " + value.Type + " id: " + value.Identifier + " alias: " + value.Alias);
		}
	}
}
