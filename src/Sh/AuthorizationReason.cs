/*
 * Tells an authorization started by a user action apart from an automatic one.
 */
namespace Sh
{
    public enum AuthorizationReason
    {
        UserAction,
        Auto
    }
}
