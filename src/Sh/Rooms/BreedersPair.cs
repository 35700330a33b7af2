/*
 * Tracks one breeding couple in a living room as a timeline of phases measured from a start time
 * in GameTime.ServerTime units. Update, called from outside, refreshes the female's countdown and
 * works out the phase from elapsed time. On each phase change it runs that phase's one-time action
 * and, on entering BREEDING, asks the living room to begin kissing. Reaching PREGNANT adds a
 * pregnancy component to the female if she has none and reports the pair to the server. Save and
 * Load persist the start time, duration and both unit ids.
 */
using System;
using System.Collections.Generic;
using Sh.Units;
using Sh.Utils.Log;

namespace Sh.Rooms
{
    public class BreedersPair
    {
        public enum BreedingState
        {
            INITED, WATHCING, TALKING, BREEDING, PREGNANT
        }
        private int _startTime;
        private int _duration;
        private State lastState;

        private readonly List<State> _sortedStates;
        private readonly LivingRoomStateHolder _livingRoom;

        public Unit Male { get; private set; }
        public Unit Female { get; private set; }
        public int Duration => _duration;

        private BreedersPair(LivingRoomStateHolder livingRoom, Unit male, Unit female)
        {
            _livingRoom = livingRoom;
            Male = male;
            Female = female;
            _sortedStates = CreateStates();
            // A new pair starts at INITED, and the first Update moves it to whichever phase
            // elapsed time selects.
            lastState = _sortedStates[0];
        }

        private List<State> CreateStates()
        {
            List<State> res = new List<State>
            {
                new State(BreedingState.INITED, this, 0),
                new State(BreedingState.WATHCING, this, DataHelper.Breeding.GetBreedingSettings().StandTime),
                new State(BreedingState.TALKING, this, DataHelper.Breeding.GetBreedingSettings().TalkTime),
                new State(BreedingState.BREEDING, this, DataHelper.Breeding.GetBreedingSettings().BreedingTime),
                new State(BreedingState.PREGNANT, this, int.MaxValue),
            };
            return res;
        }

        public static BreedersPair CreateNewPair(LivingRoomStateHolder livingRoom, Unit unit1, Unit unit2, int startTime)
        {
            // If unit1 is not male, unit2 becomes Male whatever its sex, and IsValid is the check
            // that rejects such a pairing.
            Unit male = unit1.Sex == Settings.Sex.MALE ? unit1 : unit2;
            Unit female = unit1.Sex == Settings.Sex.MALE ? unit2 : unit1;
            BreedersPair res = new BreedersPair(livingRoom, male, female);

            res._startTime = startTime;
            // Duration is read from a separate full-time setting rather than summed from the phase
            // times, and it drives GetLeftTime and GetProgress.
            res._duration = DataHelper.Breeding.GetBreedingFullTime();

            unit1.SetInactive(false);
            unit2.SetInactive(false);

            return res;
        }

        public static BreedersPair Load(LivingRoomStateHolder livingRoom, ServerInteraction.LivingRoomEntry.Types.Pair pairEntry)
        {
            var male = Game.Instance.Location.Units.GetUnitById(pairEntry.MaleId);
            var female = Game.Instance.Location.Units.GetUnitById(pairEntry.FemaleId);
            var res = new BreedersPair(livingRoom, male, female);

            res._startTime = pairEntry.StartTime;
            res._duration = pairEntry.Duration;
            // A loaded pair resumes in its current phase and runs that phase's action at once, so
            // a pair saved past BREEDING gets its pregnancy action during Load.
            res.lastState = res.GetCurrentState();
            res.lastState.MakeAction();
            return res;
        }

        public ServerInteraction.LivingRoomEntry.Types.Pair Save()
        {
            return new ServerInteraction.LivingRoomEntry.Types.Pair(_startTime, Duration, Male.Id, Female.Id);
        }

        public bool IsValid()
        {
            return Male != null && Female != null && Male.Sex == Settings.Sex.MALE && Female.Sex == Settings.Sex.FEMALE
                   && Female.IsBreedingAvailable();
        }

        public bool ParentsAreWorkers(WorkersContainer workers)
        {
            return workers.Contains(Male) && workers.Contains(Female);
        }

        public void Update()
        {
            if (Female.GetBreedingTimer() != null)
            {
                Female.GetBreedingTimer().SetTime(GetLeftTime());
            }
            State currentState = GetCurrentState();
            // States are compared by reference. Each phase is one object per pair, so the two
            // match until elapsed time crosses a phase boundary.
            if (currentState == lastState)
            {
                return;
            }
            lastState = currentState;
            currentState.MakeAction();
            if (IsReadyToKiss())
            {
                _livingRoom.BeginKissing(this);
            }
        }

        private State GetCurrentState()
        {
            // Each phase ends at the running sum of durations, and the first phase whose end
            // exceeds the elapsed time wins. With StandTime 10, TalkTime 5 and BreedingTime 20, an
            // elapsed time of 12 gives sums 0, 10 and 15, so TALKING. INITED has length 0 and is
            // picked only when elapsed time is negative. If adding int.MaxValue wraps the sum
            // negative, the loop ends and the fallback still returns PREGNANT.
            int time = (GameTime.ServerTime - _startTime);
            int total = 0;
            foreach (State state in _sortedStates)
            {
                total += state.GetTime();
                if (time < total)
                {
                    return state;
                }
            }
            return _sortedStates[_sortedStates.Count - 1];
        }

        public bool IsFinished()
        {
            return Female.IsPregnant();
        }

        public void Reset()
        {

        }

        public int GetLeftTime()
        {
            // The result is not clamped: Duration 100 with 30 elapsed gives 70, and past the end
            // it goes negative.
            return Duration - (GameTime.ServerTime - _startTime);
        }

        public float GetProgress()
        {
            // Elapsed time is divided by duration without clamping, so 25 elapsed of 100 gives
            // 0.25. A zero duration returns 0 instead of dividing by zero.
            return Duration != 0 ? ((float) (GameTime.ServerTime - _startTime))/Duration : 0.0f;
        }

        public bool IsReadyToKiss()
        {
            return lastState.GetBreedingState() == BreedingState.BREEDING;
        }

        private class State
        {
            /// <summary>
            /// Makes MakeAction run at most once per phase object, even when both Load and Update
            /// reach it.
            /// </summary>
            private bool _actionDone = false;

            private readonly BreedingState _type;
            private readonly int _originalTime;
            private readonly BreedersPair _pair;

            public State(BreedingState type, BreedersPair pair, int originalTime)
            {
                _type = type;
                _pair = pair;
                _originalTime = originalTime;
            }

            public void MakeAction()
            {
                if (_actionDone)
                {
                    return;
                }
                switch (_type)
                {
                    case BreedingState.INITED:
                        break;
                    case BreedingState.WATHCING:
                        break;
                    case BreedingState.TALKING:
                        break;
                    case BreedingState.BREEDING:
                        break;
                    case BreedingState.PREGNANT:
                        // The component is added only when missing, while the pregnancy status is
                        // sent whenever this action runs.
                        if (_pair.Female.GetPregnancy() == null)
                        {
                            _pair.Female.gameObject.AddComponent<PregnancyComponent>();
                        }
                        ServerInteraction.PregnancyCommands.SendPregnancyStatus(_pair);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                _actionDone = true;
            }

            public int GetTime()
            {
                return _originalTime;
            }

            public BreedingState GetBreedingState()
            {
                return _type;
            }
        }
    }
}
