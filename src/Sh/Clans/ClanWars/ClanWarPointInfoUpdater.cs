/*
 * Tracks whether one point's squad list needs loading, through three states. Dirty with no request
 * sent moves to sent when UpdateIfDirty fires the request, and a received response moves it to
 * Ready. MarkDirty returns Ready to the first state, and calls in unexpected states are logged or
 * ignored. Only one request per dirty period goes out, however often UpdateIfDirty is called.
 */
using System;
using Sh.ServerInteraction.Commands;
using Sh.Utils.Log;

namespace Sh.Clans.ClanWars
{
    public class ClanWarPointInfoUpdater
    {
        private enum State
        {
            DirtyAndRequestNotSent,
            DirtyAndRequestSent,
            Ready
        }

        private readonly ClanWarPointInfo _point;

        private State _state;

        public ClanWarPointInfoUpdater(ClanWarPointInfo point)
        {
            _point = point;
            _state = State.DirtyAndRequestNotSent;
        }

        public bool IsDirty
        {
            get { return _state != State.Ready; }
        }

        /// <summary>
        /// The state is changed before the callback and the request, so a nested or repeated call
        /// while the request is pending sends nothing. Nothing is sent while Ready.
        /// </summary>
        public void UpdateIfDirty(Action beforeRequestAction)
        {
            switch (_state)
            {
                case State.DirtyAndRequestNotSent:
                    _state = State.DirtyAndRequestSent;
                    beforeRequestAction();
                    ClanWarsCommands.RequestUnitsForPoint(_point.MapInfo.ClanWarId, _point.Id);
                    break;
                case State.DirtyAndRequestSent:
                    break;
                case State.Ready:
                    break;
                default:
                    Logger.Error("ClanWarPointInfoUpdater.UpdateIfDirty default switch");
                    break;
            }
        }

        /// <summary>
        /// Only a pending request completes the load. A response in either other state is logged
        /// and leaves the state unchanged.
        /// </summary>
        public void SquadsReceived()
        {
            switch (_state)
            {
                case State.DirtyAndRequestNotSent:
                    Logger.Error("ClanWarPointInfoUpdater.SquadsReceived DirtyAndRequestNotSent");
                    break;
                case State.DirtyAndRequestSent:
                    _state = State.Ready;
                    break;
                case State.Ready:
                    Logger.Error("ClanWarPointInfoUpdater.SquadsReceived Ready");
                    break;
                default:
                    Logger.Error("ClanWarPointInfoUpdater.SquadsReceived default switch");
                    break;
            }
        }

        /// <summary>
        /// Marking dirty while a request is in flight changes nothing, so that request's response
        /// still moves the state to Ready.
        /// </summary>
        public void MarkDirty()
        {
            switch (_state)
            {
                case State.DirtyAndRequestNotSent:
                    break;
                case State.DirtyAndRequestSent:
                    break;
                case State.Ready:
                    _state = State.DirtyAndRequestNotSent;
                    break;
                default:
                    Logger.Error("ClanWarPointInfoUpdater.MarkDirty default switch");
                    break;
            }
        }
    }
}
