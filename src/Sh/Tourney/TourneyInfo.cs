/*
 * Keeps the client's copy of one tournament: a participant list kept in place order, and a list of
 * phases kept in number order, where each phase holds its battles. Load rebuilds both lists from a
 * full server snapshot. Merge applies an incremental change: it updates scores and places of known
 * participants and merges phases, adding new phases or new battles to existing ones. Participants
 * must be in place before phases are merged, because battles look up attacker and defender by id
 * in the current participant list. The query members read these sorted lists, so the "last phase"
 * is the highest-numbered one.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Tourney
{
    public class TourneyInfo
    {
        /// <summary>
        /// Re-sorted by phase number at the end of every MergePhases, so the final element is
        /// always the highest-numbered phase.
        /// </summary>
        private readonly List<TourneyPhaseInfo> _phases = new List<TourneyPhaseInfo>();
        /// <summary>
        /// Sorted ascending by Place after Load and after any Merge that carries participant
        /// scores.
        /// </summary>
        private readonly List<TourneyParticipantInfo> _participants = new List<TourneyParticipantInfo>();
        private int _version;

        public TourneyInfo() {}

        public void Load(Sh.ServerInteraction.TourneyInfo serverTourneyInfo)
        {
            // Participants are rebuilt before phases so that the battles built in MergePhases
            // resolve against the new participant objects.
            _participants.Clear();
            if (!serverTourneyInfo.ParticipantsNullOrEmpty)
            {
                foreach (TourneyParticipant participant in serverTourneyInfo.ParticipantsList)
                {
                    _participants.Add(new TourneyParticipantInfo(participant));
                }
                _participants.Sort(TourneyParticipantInfo.SortByPlace);
            }
            // Clearing first makes MergePhases build every phase fresh; otherwise battles from an
            // earlier snapshot would remain and matching ones would be skipped as already present.
            _phases.Clear();
            if (!serverTourneyInfo.PhasesNullOrEmpty)
            {
                MergePhases(serverTourneyInfo.PhasesList);
            }
            // The version is overwritten even when the snapshot carries no participants or phases.
            _version = serverTourneyInfo.Version;
        }

        public void Merge(TourneyInfoChange data)
        {
            if (!data.ParticipantsNullOrEmpty)
            {
                foreach (TourneyInfoChange.Types.ParticipantScores participantScore in data.ParticipantsList)
                {
                    // Participants are matched by id only; Merge never adds participants, so an
                    // unknown id is logged and skipped.
                    TourneyParticipantInfo particiapnt = _participants.FirstOrDefault(info => info.Id == participantScore.ParticipantId);
                    if (particiapnt == null)
                    {
                        Logger.Error("TourneyInfo.Merge no participant to merge");
                        continue;
                    }
                    particiapnt.Update(participantScore);
                }
                // Places may change in an update, so the list is re-sorted; e.g. if two
                // participants swap places 2 and 3, their list order swaps too.
                _participants.Sort(TourneyParticipantInfo.SortByPlace);
            }
            if (!data.PhasesNullOrEmpty)
            {
                MergePhases(data.PhasesList);
            }
            _version = data.Version;
        }

        private void MergePhases(ReadOnlyCollection<TourneyPhase> phasesList)
        {
            // The phases resolve battle participants through this read-only view of the current
            // list.
            ReadOnlyCollection<TourneyParticipantInfo> participants = _participants.AsReadOnly();
            foreach (TourneyPhase tourneyPhase in phasesList)
            {
                // A phase is matched by number: an existing phase merges only its new battles, and
                // an unknown number creates a phase from all of its battles.
                TourneyPhaseInfo phase = _phases.FirstOrDefault(info => info.Number == tourneyPhase.PhaseNum);
                if (phase != null)
                {
                    phase.Merge(tourneyPhase, participants);
                }
                else
                {
                    _phases.Add(new TourneyPhaseInfo(tourneyPhase, participants));
                }
            }
            // For example, phases arriving as 3 then 1 end up ordered 1, 3, so GetLastPhase
            // returns phase 3.
            _phases.Sort(TourneyPhaseInfo.SortByNumber);
        }

        public int GetTourneyVersion()
        {
            return _version;
        }

        public int PhasesCount
        {
            get { return _phases.Count; }
        }

        public int BattlesCount
        {
            // Counts only stored battles; TourneyPhaseInfo drops battles whose attacker or
            // defender is not a known participant.
            get { return _phases.Sum(info => info.GetUnsortedBattles().Count()); }
        }

        public int ParticipantsCount
        {
            get { return _participants.Count; }
        }

        public TourneyPhaseInfo GetLastPhase()
        {
            // Returns null when no phase has been loaded yet.
            return _phases.Count == 0 ? null : _phases[_phases.Count - 1];
        }

        public ReadOnlyCollection<TourneyBattleInfo> GetUnsortedBattles()
        {
            // Flattens the phases in ascending phase order into a new list; within a phase,
            // battles keep their insertion order.
            return _phases.SelectMany(info => info.GetUnsortedBattles()).ToList().AsReadOnly();
        }

        public IEnumerable<TourneyBattleInfo> GetBattlesInLastPhase()
        {
            // Gives an empty list rather than null when there are no phases.
            return _phases.Count > 0 ? _phases[_phases.Count - 1].GetUnsortedBattles() : new List<TourneyBattleInfo>();
        }

        public bool PlayerHadAttackedParticipant(int participantId)
        {
            return GetPlayerAttackInfo(participantId) != null;
        }

        public bool ParticipantHadAttackedInLastPhase(int participantId)
        {
            return GetBattlesInLastPhase().Any(battleInfo => battleInfo.AttackerId == participantId);
        }

        private TourneyBattleInfo GetPlayerAttackInfo(int participantId)
        {
            // Scans phases in ascending order and returns the first battle in which the local
            // player (Game.Id) attacked the given defender, or null if there is none; if several
            // match, the earliest phase wins.
            return _phases.Select(tourneyPhaseInfo => tourneyPhaseInfo.GetUnsortedBattles().FirstOrDefault(battleInfo => battleInfo.DefenderId == participantId && battleInfo.AttackerId == Game.Id)).FirstOrDefault(battle => battle != null);
        }

        public TourneyParticipantInfo GetPlayer()
        {
            return _participants.FirstOrDefault(info => info.IsMe());
        }

        public int GetPlayerPlace()
        {
            TourneyParticipantInfo player = GetPlayer();
            if (player == null)
            {
                Logger.Error("TourneyInfo.GetPlayerPlace no player in participants");
                // -1 signals that the local player is not among the participants; the case is also
                // logged.
                return -1;
            }
            return player.Place;
        }

        public int GetLastPhaseNumber()
        {
            // 0 means no phase has been loaded.
            return _phases.Count > 0 ? _phases[_phases.Count - 1].Number : 0;
        }

        public BattleResultType GetPlayerAttackResult(int participantId)
        {
            TourneyBattleInfo attackInfo = GetPlayerAttackInfo(participantId);
            if (attackInfo == null)
            {
                Logger.Error("TourneyInfo.GetPlayerAttackResult player did not attacked this participant");
                // Falls back to DEFEAT, after logging, when no attack by the player on this
                // participant exists.
                return BattleResultType.DEFEAT;
            }
            return attackInfo.Result;
        }

        public TourneyParticipantInfo GetParticipantAtPlace(int place)
        {
            // Places are looked up by value, not by list index, so gaps in the place numbers still
            // resolve correctly.
            TourneyParticipantInfo participant = _participants.FirstOrDefault(info => info.Place == place);
            if (participant == null)
            {
                Logger.Error("TourneyInfo.GetParticipantAtPlace wrong place");
                return null;
            }
            return participant;
        }

        public int GetPlayerBattlesCount()
        {
            // Counts battles in all phases in which the local player was the attacker.
            return GetUnsortedBattles().Count(info => info.AttackerId == Game.Id);
        }
    }
}
