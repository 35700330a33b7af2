using System;
using Sh.ServerInteraction;

namespace Sh.Tourney
{
    /// <summary>
    /// What every tourney state shares: when the next free tourney may be started, and the price
    /// of starting one.
    /// </summary>
    public class CommonTourneyData
    {
        public event Action FreeTourneysStateChanged;

        private int _nextFreeTourneyTime;
        private bool _nextTourneyIsFree;

        public void LoadFromState(TourneyState state)
        {
            _nextFreeTourneyTime = state.HasNextFreeTourneyAvailableServerTime ? state.NextFreeTourneyAvailableServerTime : int.MaxValue;
            UpdateGameTime();
        }

        /// <summary>
        /// Tells listeners when the free tourney becomes available.
        /// </summary>
        public void UpdateGameTime()
        {
            bool isFree = GameTime.ServerTime >= _nextFreeTourneyTime;
            if (isFree == _nextTourneyIsFree)
            {
                return;
            }
            _nextTourneyIsFree = isFree;
            FreeTourneysStateChanged?.Invoke();
        }

        public bool NextTourneyIsFree()
        {
            return _nextTourneyIsFree;
        }

        /// <summary>
        /// A free tourney costs nothing; the others cost what the throne grade sets.
        /// </summary>
        public ResourcesCollection GetStartTourneyPrice(TourneyParticipationType participationType)
        {
            return DataHelper.Tourney.GetParticipationPrice(participationType, Game.Instance.Location.Rooms.GetThroneRoomGrade());
        }
    }
}
