/*
 * One tournament phase: its number, its end time and its battles. Battles are built from server
 * data, each linked to its attacker and defender objects from the participant list passed in; a
 * battle naming an unknown participant is logged and dropped. Merge adds only incoming battles for
 * which no stored battle reports IsSame, so repeated server data does not create duplicates.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh.Tourney
{
    public class TourneyPhaseInfo
    {
        public readonly int Number;
        public readonly int EndTime;
        /// <summary>
        /// Kept in insertion order; it is never sorted here.
        /// </summary>
        private readonly List<TourneyBattleInfo> _battles;

        public TourneyPhaseInfo(TourneyPhase data, ReadOnlyCollection<TourneyParticipantInfo> participants)
        {
            Number = data.PhaseNum;
            EndTime = data.EndTime;

            _battles = new List<TourneyBattleInfo>();
            foreach (TourneyBattle tourneyBattle in data.BattlesList)
            {
                AddBattleFromServer(tourneyBattle, participants);
            }
        }

        public void Merge(TourneyPhase tourneyPhase, ReadOnlyCollection<TourneyParticipantInfo> participants)
        {
            foreach (TourneyBattle tourneyBattle in tourneyPhase.BattlesList)
            {
                // Each incoming battle is checked linearly against all stored ones.
                if (_battles.Any(info => info.IsSame(tourneyBattle)))
                {
                    continue;
                }
                AddBattleFromServer(tourneyBattle, participants);
            }
        }

        private void AddBattleFromServer(TourneyBattle serverData, ReadOnlyCollection<TourneyParticipantInfo> participants)
        {
            TourneyParticipantInfo attacker = participants.FirstOrDefault(info => info.Id == serverData.AttackerId);
            TourneyParticipantInfo defender = participants.FirstOrDefault(info => info.Id == serverData.DefenderId);
            if (attacker == null || defender == null)
            {
                Logger.Error("TourneyPhaseInfo.AddBattleFromServer no attacker or defender");
                return;
            }
            // The phase number is passed on so each battle records its phase.
            _battles.Add(new TourneyBattleInfo(serverData, attacker, defender, Number));
        }

        public IEnumerable<TourneyBattleInfo> GetUnsortedBattles()
        {
            // Returns the stored list itself, so a later Merge shows up in an enumeration taken
            // earlier.
            return _battles;
        }

        public static int SortByNumber(TourneyPhaseInfo a, TourneyPhaseInfo b)
        {
            // Orders phases by ascending number.
            return (a.Number - b.Number);
        }
    }
}
