using System;
using UnityEngine;

namespace Sh
{
    /// <summary>
    /// The platform's sign-in service (Google Play games), through the native authorization
    /// plugin: it answers to AuthorizationDelegate. An automatic sign-in is not tried again once
    /// the player cancelled one, unless forced.
    /// </summary>
    public static class AuthorizationWrapper
    {
        private const string PluginClass = "com.my.hustlecastle.Authorization";

        public static event Action AuthorizationStateChanged;

        public static bool IsAuthorized()
        {
            return new AndroidJavaClass(PluginClass).CallStatic<bool>("isAuthenticated");
        }

        public static void Authenticate(AuthorizationReason reason, bool userCancelledBefore, bool force)
        {
            if (reason == AuthorizationReason.Auto && userCancelledBefore && !force)
            {
                return;
            }
            new AndroidJavaClass(PluginClass).CallStatic("authenticate", reason == AuthorizationReason.UserAction);
        }

        public static void Logout()
        {
            new AndroidJavaClass(PluginClass).CallStatic("logout");
            CallStateChanged();
        }

        public static void CallStateChanged()
        {
            if (AuthorizationStateChanged != null)
            {
                AuthorizationStateChanged();
            }
        }
    }
}
