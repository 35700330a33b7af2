/*
 * Decides when to request the short clan war state from the server, and keeps at most one such
 * request in flight. AutoUpdate only does anything in a normal location, when the player is in a
 * clan and clan wars are enabled on the server. A request goes out when forced, when the short
 * info's finish time has passed, or after a countdown of calls during an active war. Forced calls
 * made while a request is pending collapse into one follow-up forced call from OnResponse.
 */
using Sh.Utils.Log;
using Sh.ServerInteraction.Commands;

namespace Sh.Clans.ClanWars
{
    public class ClanWarsManagerAutoUpdater
    {
        /// <summary>
        /// Counted in calls to IsNextUpdateTime, not seconds, because each call subtracts 1.
        /// </summary>
        private const float StateUpdateDelay = 15f;
        private float _delay;
        private readonly IClanWarsManager _manager;

        private bool _shortClanWarStateRequestSent;
        private bool _requestAgainAfterResponse;

        public ClanWarsManagerAutoUpdater(IClanWarsManager manager)
        {
            _manager = manager;
            _delay = StateUpdateDelay;
        }

        public void AutoUpdate(bool force)
        {
            if (!Game.IsOurNormalLocation() || !Main.Instance.Session.ClanManager.IsPlayerInClan())
            {
                return;
            }
            if (!_manager.IsClanWarsEnabledOnServer())
            {
                return;
            }

            // While a response is pending, a forced call only sets a flag, so any number of forced
            // calls produce one extra request after it.
            if (_shortClanWarStateRequestSent)
            {
                if (force && !_requestAgainAfterResponse)
                {
                    _requestAgainAfterResponse = true;
                }
                return;
            }

            // Short-circuiting means the countdown only advances when the call is not forced and
            // the finish time has not passed.
            if (force || _manager.ShortInfo.FinishTime <= GameTime.ServerTime || IsNextUpdateTime())
            {
                _shortClanWarStateRequestSent = true;
                ClanWarsCommands.RequestShortState(OnResponse);
            }
        }

        /// <summary>
        /// Returns true on every fifteenth call while the war is active. For example, the delay
        /// goes from 15 down to 0 on the fifteenth call and is then reset to 15. An inactive war
        /// resets the countdown each time.
        /// </summary>
        private bool IsNextUpdateTime()
        {
            if (!_manager.ShortInfo.IsClanWarActive())
            {
                _delay = StateUpdateDelay;
                return false;
            }
            _delay -= 1;
            if (_delay <= 0)
            {
                _delay = StateUpdateDelay;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The pending flag is cleared before the forced re-call, because otherwise AutoUpdate
        /// would treat the request as still in flight and return early.
        /// </summary>
        private void OnResponse()
        {
            _shortClanWarStateRequestSent = false;
            if (_requestAgainAfterResponse)
            {
                _requestAgainAfterResponse = false;
                AutoUpdate(true);
            }
        }
    }
}
