/*
 * Exposes one shared friends wrapper; Wrapper reads the FacebookWrapper field on every access, so
 * reassigning that field changes it.
 */
namespace Sh.ClientCore.Scripts.Platform
{
    public static class SocialNetworkWrappers
    {
        public static ISocialNetworkFriendsWrapper Wrapper => FacebookWrapper;
        public static ISocialNetworkFriendsWrapper FacebookWrapper = new FacebookFriendsWrapper();
    }
}
