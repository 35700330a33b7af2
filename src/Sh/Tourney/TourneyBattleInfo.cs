using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Tourney
{
    /// <summary>
    /// One attack of a tourney phase: who attacked whom, the result and score, and its replay.
    /// </summary>
    public class TourneyBattleInfo
    {
        private readonly TourneyBattle _serverData;

        public TourneyBattleInfo(TourneyBattle serverData, TourneyParticipantInfo attacker, TourneyParticipantInfo defender, int phaseNumber)
        {
            _serverData = serverData;
            Attacker = attacker;
            Defender = defender;
            PhaseNumber = phaseNumber;
        }

        public TourneyParticipantInfo Attacker { get; private set; }
        public TourneyParticipantInfo Defender { get; private set; }
        public int PhaseNumber { get; private set; }
        public int AttackerId { get { return _serverData.AttackerId; } }
        public int DefenderId { get { return _serverData.DefenderId; } }
        public long ReplayId { get { return _serverData.ReplayId; } }
        public int BattleTime { get { return _serverData.BattleTime; } }
        public int Score { get { return _serverData.AttackerScore; } }
        public BattleResultType Result { get { return _serverData.Result; } }

        public bool ContainsSessionOwner()
        {
            return AttackerId == Game.Id || DefenderId == Game.Id;
        }

        /// <summary>
        /// A replay the client can't play is not offered.
        /// </summary>
        public bool IsReplayAvailable()
        {
            return ReplayId > 0 && (!_serverData.HasSupportedByClient || _serverData.SupportedByClient);
        }

        /// <summary>
        /// The same attack: same phase, same two participants, same time.
        /// </summary>
        public bool IsSame(TourneyBattleInfo other)
        {
            return other != null && PhaseNumber == other.PhaseNumber && AttackerId == other.AttackerId && DefenderId == other.DefenderId && BattleTime == other.BattleTime;
        }

        /// <summary>
        /// The same attack as the server describes it (within one phase).
        /// </summary>
        public bool IsSame(TourneyBattle battle)
        {
            return battle != null && AttackerId == battle.AttackerId && DefenderId == battle.DefenderId && BattleTime == battle.BattleTime;
        }
    }
}
