/*
 * Tracks one send cooldown as a server-time end stamp; having no status means no cooldown.
 */
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;

namespace Sh.Chat
{
    public class CooldownProvider : ICooldownProvider
    {
        private MsgCooldownStatus _status;
        private int _cooldown;
        private readonly ChatType _chatType;

        public CooldownProvider(ChatType chatType, int defaultCooldown)
        {
            _cooldown = defaultCooldown;
            _chatType = chatType;
        }

        public int GetEndTime()
        {
            return _status.EndTime;
        }

        public bool IsUnderCooldown()
        {
            // The end is inclusive: with EndTime 1030, sends are blocked through server time 1030
            // and allowed from 1031.
            return _status != null && !(GetEndTime() < GameTime.ServerTime);
        }

        public void TryCreateLocalReplayCooldownStatus()
        {
            if (_cooldown > 0)
            {
                // E.g. server time 1000 and a cooldown of 30 give EndTime 1030; a cooldown of zero
                // creates nothing.
                _status = new MsgCooldownStatus(GameTime.ServerTime + _cooldown, _chatType, _cooldown);
            }
        }

        public void UpdateReplayStatus(MsgCooldownStatus status)
        {
            _status = status;
            // The server's configured cooldown replaces the default for later local statuses.
            _cooldown = _status.ConfigSendCooldown;
        }
    }
}
