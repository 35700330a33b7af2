/*
 * Keeps the coop participants built from server entries and answers lookups by id, by leader, for
 * the local player and for the remote player. UpdateState must run at least once before any lookup
 * or enumeration, because the participant list is created there. Each call merges the entry into
 * the list by character id: known participants are updated in place and new ones are built through
 * the factory. A null entry disposes every participant and resets the leader. Unit lookups search
 * the participants in list order and return the first match.
 */
using System.Collections.Generic;
using System.Linq;

using Sh.ServerInteraction;
using Sh.Utils;
using Sh.Coop.BattleMap.Participants;
using Log = Sh.Utils.Log;

namespace Sh.Coop.BattleMap
{
    public class CoopParticipantsHolder : ICoopParticipantsHolder
    {
        private readonly ICoopBattleMap _battleMap;
        private readonly ICoopParticipantFactory _factory;
        /// <summary>
        /// Null until the first UpdateState call. After that it is only emptied, never set back to
        /// null, so lookups keep working after Clear.
        /// </summary>
        private List<ICoopParticipant> _participants;
        /// <summary>
        /// Zero means no leader. Clear resets it to zero, and LocalIsLeader treats zero as no
        /// leader.
        /// </summary>
        private int _leaderId;

        public CoopParticipantsHolder(ICoopBattleMap battleBattleMap, ICoopParticipantFactory factory)
        {
            this._battleMap = battleBattleMap;
            this._factory = factory;
        }

        /// <summary>
        /// Participants missing from the entry are not removed. For example, with ids 5 and 7 held
        /// and an entry listing 7 and 9, participant 7 is updated, 9 is created and 5 stays.
        /// </summary>
        public void UpdateState(CoopEntry entry)
        {
            if(this._participants == null)
            {
                this._participants = new List<ICoopParticipant>();
            }

            // The list is created before this check so that a null first entry still leaves an
            // empty list for later lookups.
            if(entry == null)
            {
                Clear();
                return;
            }

            foreach (CoopEntry.Types.CoopParticipant participantData in entry.ParticipantsList)
            {
                // Matches on the character id inside the clan info wrapper, which is the same
                // value ICoopParticipant.GetId returns for CoopParticipant.
                ICoopParticipant participant = this._participants.FirstOrDefault(p => p.GetId() == participantData.CharacterWithClanInfo.Character.Id);
                if (participant == null)
                {
                    this._participants.Add(this._factory.Create(participantData, this._battleMap));
                }
                else
                {
                    participant.UpdateState(participantData);
                }
            }

            // The leader id is copied even when it names no held participant; GetLeader then logs
            // an error and returns null.
            this._leaderId = entry.LeaderId;
        }

        public void Dispose()
        {
            Clear();
        }

        /// <summary>
        /// Disposes each participant before emptying the list, so their units are released too.
        /// </summary>
        private void Clear()
        {
            if(this._participants == null)
            {
                return;
            }

            foreach (ICoopParticipant participant in this._participants)
            {
                participant.Dispose();
            }
            this._participants.Clear();
            this._leaderId = 0;
        }

        public bool LocalIsLeader()
        {
            ICoopParticipant localParticipant = GetLocal();
            // Returns false when the local player has no participant or no leader is set, even if
            // the local id were zero.
            return (localParticipant != null && this._leaderId != 0 && localParticipant.GetId() == this._leaderId);
        }

        public ICoopParticipant GetLeader()
        {
            return Get(this._leaderId);
        }

        /// <summary>
        /// Returns the first participant in list order whose id differs from the leader; with two
        /// participants this is the non-leader. It logs an error and returns null when the list is
        /// empty or holds only the leader.
        /// </summary>
        public ICoopParticipant GetFollower()
        {
            foreach (ICoopParticipant participant in this._participants)
            {
                if(participant.GetId() != this._leaderId)
                {
                    return participant;
                }
            }

            Log.Logger.Error("CoopBattleMap: follower not found");
            return null;
        }

        public ICoopParticipant GetLocal()
        {
            return Get(Game.Id);
        }

        /// <summary>
        /// Same as GetFollower, but compares against the local player id instead of the leader id.
        /// </summary>
        public ICoopParticipant GetRemote()
        {
            foreach (ICoopParticipant participant in this._participants)
            {
                if(participant.GetId() != Game.Id)
                {
                    return participant;
                }
            }

            Log.Logger.Error("CoopBattleMap: remote participant not found");
            return null;
        }

        /// <summary>
        /// Linear search. A miss is logged as an error, so GetLeader and GetLocal also log when
        /// their id is absent.
        /// </summary>
        public ICoopParticipant Get(int id)
        {
            foreach (ICoopParticipant participant in this._participants)
            {
                if (participant.GetId() == id)
                {
                    return participant;
                }
            }

            Log.Logger.ErrorFormat("CoopBattleMap: participant {0} not found", id);
            return null;
        }

        /// <summary>
        /// Asks each participant in turn and returns the first non-null unit; unit ids are assumed
        /// to be distinct across participants.
        /// </summary>
        public ICoopUnit GetUnit(int id)
        {
            for (int i = 0; i < this._participants.Count; i++)
            {
                ICoopParticipant participant = this._participants[i];
                ICoopUnit result = participant.GetUnit(id);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        public ICoopUnit GetOriginalUnit(int id)
        {
            for (int i = 0; i < this._participants.Count; i++)
            {
                ICoopParticipant participant = this._participants[i];
                ICoopUnit result = participant.GetOriginalUnit(id);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Hands out the live list's enumerator, so an UpdateState call that adds a participant
        /// during enumeration makes List throw InvalidOperationException.
        /// </summary>
        public IEnumerator<ICoopParticipant> GetEnumerator()
        {
            return this._participants.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
