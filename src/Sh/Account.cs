using Sh.ServerInteraction;

namespace Sh
{
    /// <summary>
    /// A sign-in account: its identifier for the account kind, and the player's alias for it
    /// (empty when none is known).
    /// </summary>
    public class Account
    {
        public string Identifier { get; private set; }
        public AccountType Type { get; private set; }
        public string Alias { get; set; }

        public Account(string identifier, AccountType type, string alias)
        {
            Identifier = identifier;
            Type = type;
            Alias = alias ?? string.Empty;
        }

        /// <summary>
        /// A device account, not one linked to a sign-in service.
        /// </summary>
        public bool IsLocal()
        {
            return AccountsManager.IsLocalAccountType(Type);
        }
    }
}
