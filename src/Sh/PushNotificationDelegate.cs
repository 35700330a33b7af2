/*
 * Forwards a non-empty iOS push token to the server through AfterLocationLoadedCommands, first
 * stripping one enclosing pair of angle brackets.
 */
using System;
using Sh.ServerInteraction;
using UnityEngine;

namespace Sh {
    public class PushNotificationDelegate : MonoBehaviour {
        public void SetIosPushNotificationToken(string token) {
            if (string.IsNullOrEmpty(token)) {
                return;
            }

            // For example "<ab12>" becomes "ab12"; a token with only one of the two brackets is
            // sent unchanged.
            var transformedToken = token.StartsWith("<", StringComparison.Ordinal) && token.EndsWith(">", StringComparison.Ordinal)
                ? token.Substring(1, token.Length - 2)
                : token;

            AfterLocationLoadedCommands.Do(() => { SetPushNotificationTokenCommand.Send(transformedToken); });
        }
    }
}
