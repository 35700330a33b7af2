/*
 * Drives a CarouselScrollRect's velocity each frame through a small state machine. The states are
 * a free spin that ramps up to a top speed, a plain coast-down to zero, and a scheduled stop that
 * lands on a chosen item. The public methods only swap the current state, and SetState runs the
 * old state's OnExit before the new state's OnEnter, which is how drag is turned off during a spin
 * and back on afterwards. Update advances the active state with unscaled time, applies any
 * transition the state asks for, and then writes that state's velocity to the scroll rect.
 */
using System;
using UnityEngine;

namespace Sh.UnityUI.Carousel
{
    public class CarouselSpinner : MonoBehaviour
    {
        /// <summary>
        /// Tuning shared by every state; Acceleration and Deceleration are derived from it, e.g.
        /// 3000 / 1.5 = 2000 units gained per second while spinning and 3000 / 5 = 600 lost per
        /// second while coasting.
        /// </summary>
        [System.Serializable]
        public class Settings
        {
            [Header("Main algorithm settings")]
            public float MaxVelocity = 3000f;
            public float FullAccelerationTime = 1.5f;
            public float FullDecelerationTime = 5f;

            /// <summary>
            /// The targeted stop finishes only when the measured distance is within
            /// DistanceThreshold and the speed is within VelocityEpsilon.
            /// </summary>
            [Header("Stop thresholds")]
            public float VelocityEpsilon = 10f;
            public float DistanceThreshold = 5f;

            /// <summary>
            /// After an overshoot the carousel is driven backwards at the overshoot times this
            /// multiplier; an overshoot larger than AlarmThresholdDistance is also logged once.
            /// </summary>
            [Header("Emergency settings")]
            public float AlarmDistanceToSpeedMultiplier = 2f;
            public float AlarmThresholdDistance = 200f;

            /// <summary>
            /// Inside DistanceToUseSlowSpeed the speed becomes distance times
            /// SlowSpeedDistanceToSpeedMultiplier, and up to DistanceToStartLerpSlowSpeed it blends
            /// toward the curve speed.
            /// </summary>
            [Header("Final slow speed")]
            public float DistanceToUseSlowSpeed = 100f;
            public float DistanceToStartLerpSlowSpeed = 500f;
            public float SlowSpeedDistanceToSpeedMultiplier = 1f;

            public float Acceleration => MaxVelocity / FullAccelerationTime;
            public float Deceleration => MaxVelocity / FullDecelerationTime;
        }

        [SerializeField] private CarouselScrollRect _scrollRect;
        [SerializeField] private Settings _settings;
        /// <summary>
        /// Starts in the shared inactive state, so nothing moves until a public method is called.
        /// </summary>
        private State _state = DisabledState.Instance;

        public void SpinCyclically()
        {
            SetState(new SpinningState(_settings));
        }

        public void StopSpin()
        {
            // Coasting starts from the velocity the scroll rect has now, not from MaxVelocity.
            SetState(new StopSpinningState(_scrollRect.GetVelocity(), _settings));
        }

        public float GetFullAccelerationTime()
        {
            return _settings.FullAccelerationTime;
        }

        /// <summary>
        /// The order matters: leaving SpinningState re-enables drag and entering
        /// StopSpinOnTargetState disables it again, so the new state's setting wins.
        /// </summary>
        private void SetState(State state)
        {
            _state.OnExit(_scrollRect);
            _state = state;
            _state.OnEnter(_scrollRect);
        }

        /// <summary>
        /// Runs the current state's exit hook while the scroll rect still exists, so drag is
        /// re-enabled and, for the targeted stop, velocity is zeroed.
        /// </summary>
        protected void OnDestroy()
        {
            if (_scrollRect != null)
            {
                _state.OnExit(_scrollRect);
            }
        }

        public void StopSpinOnTarget(int itemIndex, Action onEnd)
        {
            SetState(new StopSpinOnTargetState(_scrollRect, itemIndex, onEnd, _settings));
        }

        protected void Update()
        {
            if (!_state.IsActive())
            {
                return;
            }

            // Unscaled time keeps the spin going when Time.timeScale is changed or zero.
            _state.Update(Time.unscaledDeltaTime);
            var newState = _state.GetNewState();
            if (newState != null)
            {
                SetState(newState);
            }

            // Checked again because the transition may have entered DisabledState, whose velocity
            // is then not written to the scroll rect.
            if (!_state.IsActive())
            {
                return;
            }

            var velocity = _state.GetCurrentVelocity();
            _scrollRect.SetVelocity(velocity);
        }

        public abstract class State
        {
            public abstract void OnEnter(CarouselScrollRect scrollRect);
            public abstract void Update(float dt);
            public abstract void OnExit(CarouselScrollRect scrollRect);
            public abstract bool IsActive();
            public abstract float GetCurrentVelocity();
            public abstract State GetNewState();
        }

        /// <summary>
        /// Shared, lazily created state that does nothing and never asks to leave; only the public
        /// methods move the spinner out of it.
        /// </summary>
        private class DisabledState : State
        {
            private static State _instance;
            private DisabledState() { }

            public static State Instance => _instance ?? (_instance = new DisabledState());

            public override void OnExit(CarouselScrollRect scrollRect)
            {
            }
            public override bool IsActive()
            {
                return false;
            }

            public override float GetCurrentVelocity()
            {
                return 0;
            }

            public override State GetNewState()
            {
                return null;
            }

            public override void OnEnter(CarouselScrollRect scrollRect) { }
            public override void Update(float dt) { }
        }

        /// <summary>
        /// Spins until a public method replaces it, because GetNewState never ends it.
        /// </summary>
        private class SpinningState : State
        {
            private float _velocity = 0;
            private readonly Settings _settings;

            public SpinningState(Settings settings)
            {
                _settings = settings;
            }

            public override bool IsActive()
            {
                return true;
            }
            public override float GetCurrentVelocity()
            {
                return _velocity;
            }
            public override State GetNewState()
            {
                return null;
            }
            public override void OnEnter(CarouselScrollRect scrollRect)
            {
                scrollRect.SetDragEnabledForced(false);
            }
            public override void OnExit(CarouselScrollRect scrollRect)
            {
                scrollRect.SetDragEnabledForced(true);
            }
            /// <summary>
            /// Velocity starts at zero on each entry and rises linearly, e.g. after 0.75 s at 2000
            /// per second it is 1500, then stays capped at MaxVelocity.
            /// </summary>
            public override void Update(float dt)
            {
                _velocity += dt * _settings.Acceleration;
                _velocity = Mathf.Min(_velocity, _settings.MaxVelocity);
            }
        }
        /// <summary>
        /// Linear coast-down from the captured velocity to zero, after which it hands over to
        /// DisabledState; drag is left as it was.
        /// </summary>
        private class StopSpinningState : State
        {
            private float _velocity;
            private readonly Action _onComplete;
            private readonly Settings _settings;
            public StopSpinningState(float currentVelocity, Settings settings)
            {
                _velocity = currentVelocity;
                _settings = settings;
            }
            public override bool IsActive()
            {
                return true;
            }
            public override float GetCurrentVelocity()
            {
                return _velocity;
            }
            public override State GetNewState()
            {
                return _velocity <= 0 ? DisabledState.Instance : null;
            }
            public override void OnEnter(CarouselScrollRect scrollRect) { }
            public override void OnExit(CarouselScrollRect scrollRect) { }
            public override void Update(float dt)
            {
                // E.g. 1200 falls by 600 per second and reaches 0 after 2 s; the clamp keeps it
                // from going negative, and GetNewState then switches to DisabledState.
                _velocity -= dt * _settings.Deceleration;
                _velocity = Mathf.Max(_velocity, 0);
            }
        }
        /// <summary>
        /// Runs at MaxVelocity until a precomputed start time, then follows a deceleration curve of
        /// length _normalStoppingDistance, steering each frame by the measured distance to the
        /// target rather than by elapsed time alone.
        /// </summary>
        private class StopSpinOnTargetState : State
        {
            private Action _onEnd;
            private readonly int _itemIndex;
            private readonly CarouselScrollRect _scrollRect;
            private readonly float _randomDelta;
            private readonly float _timeToStartStop;

            private float _timeFromStart;
            private float _currentVelocity;
            private readonly float _normalStoppingDistance;
            private readonly float _fullCycleLength;
            private readonly Settings _settings;
            private readonly IAlgorithm _algorithm;
            private bool _errorSent;

            public StopSpinOnTargetState(CarouselScrollRect scrollRect, int itemIndex, Action onEnd, Settings settings)
            {
                _algorithm = new TrigonometryDeceleration(settings.FullDecelerationTime, settings.MaxVelocity);
                _settings = settings;
                _scrollRect = scrollRect;
                _currentVelocity = _settings.MaxVelocity;
                _itemIndex = itemIndex;
                _onEnd = onEnd;
                // Offset of up to 40% of an item's size either way, e.g. item size 200 gives a
                // value in [-80, 80], so the resting point varies within the item.
                _randomDelta = (_scrollRect.GetItemSize() * UnityEngine.Random.Range(-1f, 1f)) * 0.4f;
                // One lap over all data elements, e.g. (200 + 20 spacing) * 10 items = 2200.
                _fullCycleLength = (_scrollRect.GetItemSize() + _scrollRect.GetSpacing()) * _scrollRect.GetTotalDataElementsCount();
                // With the default settings the curve covers about 7500 units, close to the 3000 *
                // 5 / 2 of a linear stop.
                _normalStoppingDistance = _algorithm.GetDistance(settings.FullDecelerationTime);

                // Whole laps are added until there is room for the full deceleration, and the
                // lap-length check stops an empty carousel from looping forever. E.g. target 3000
                // ahead, stopping distance 7500, lap 2200: three laps give 9600, and the extra
                // 2100 at 3000 per second means deceleration starts after 0.7 s.
                var realDistanceToElement = GetDistanceToElement(true);
                while (realDistanceToElement < _normalStoppingDistance && _fullCycleLength > 0f)
                {
                    realDistanceToElement += _fullCycleLength;
                }
                _timeToStartStop = (realDistanceToElement - _normalStoppingDistance) / _settings.MaxVelocity;
            }
            public override void OnEnter(CarouselScrollRect scrollRect)
            {
                scrollRect.SetDragEnabledForced(false);
            }
            public override void Update(float dt)
            {
                // Frame time is capped at 0.25 s, so one long frame cannot jump far along the
                // schedule.
                _timeFromStart += Mathf.Min(dt, 0.25f);
                if (_timeFromStart < _timeToStartStop)
                {
                    _currentVelocity = _settings.MaxVelocity;
                    return;
                }

                var timeFromStop = _timeFromStart - _timeToStartStop;
                var realDistanceToElement = GetDistanceToElement(false);
                // Remaining distance the curve plans for at this moment; zero once the full
                // deceleration time has passed.
                var desiredDistanceToElement = timeFromStop > _settings.FullDecelerationTime ? 0 : _normalStoppingDistance - _algorithm.GetDistance(timeFromStop);
                var adjustedRealDistanceToElement = GetAdjustedDistanceToElement(realDistanceToElement, desiredDistanceToElement);

                // A negative value means the target was passed, so the speed turns negative, e.g.
                // -50 * 2 = -100, driving the carousel back.
                if (adjustedRealDistanceToElement < 0)
                {
                    if (!_errorSent && adjustedRealDistanceToElement < (-_settings.AlarmThresholdDistance))
                    {
                        ErrorHandler.LogError("CarouselSpinner.StopSpinOnTargetState.Update too far", Statistics.ClientErrorType.LotteryCarouselError);
                        _errorSent = true;
                    }
                    _currentVelocity = adjustedRealDistanceToElement * _settings.AlarmDistanceToSpeedMultiplier;
                }
                else if (adjustedRealDistanceToElement >= _normalStoppingDistance)
                {
                    _currentVelocity = _settings.MaxVelocity;
                }
                else
                {
                    // Speed is read off the curve at the point where it would have this much
                    // distance left, so being ahead of or behind schedule gives the matching
                    // speed.
                    _currentVelocity = _algorithm.ConvertDistanceToVelocity(_normalStoppingDistance - adjustedRealDistanceToElement);
                    _currentVelocity = FinalSlowDownAlgorithm(_currentVelocity, adjustedRealDistanceToElement, _settings);
                }
                CheckForFinish(realDistanceToElement);
            }

            /// <summary>
            /// With the defaults, 60 left gives 60, 4 left gives the floor of 9 (90% of
            /// VelocityEpsilon, under the finish limit of 10), and 300 left gives halfway between
            /// 300 and the curve speed.
            /// </summary>
            private static float FinalSlowDownAlgorithm(float currentVelocity, float adjustedRealDistanceToElement, Settings settings)
            {
                if (adjustedRealDistanceToElement <= settings.DistanceToUseSlowSpeed)
                {
                    var algorithmVelocity = adjustedRealDistanceToElement * settings.SlowSpeedDistanceToSpeedMultiplier;
                    var positiveThreshold = settings.VelocityEpsilon * 0.9f;
                    if (Mathf.Abs(algorithmVelocity) > positiveThreshold)
                    {
                        return algorithmVelocity;
                    }
                    else
                    {
                        // Only reached with non-negative distance, and Mathf.Sign returns 1 for
                        // zero, so the floor is always positive.
                        return Mathf.Sign(algorithmVelocity) * positiveThreshold;
                    }
                }
                else if (adjustedRealDistanceToElement < settings.DistanceToStartLerpSlowSpeed)
                {
                    var t = (adjustedRealDistanceToElement - settings.DistanceToUseSlowSpeed) / (settings.DistanceToStartLerpSlowSpeed - settings.DistanceToUseSlowSpeed);
                    return Mathf.Lerp(adjustedRealDistanceToElement * settings.SlowSpeedDistanceToSpeedMultiplier, currentVelocity, t);
                }
                else
                {
                    return currentVelocity;
                }
            }

            /// <summary>
            /// Uses the raw measured distance, not the lap-adjusted one. Once distance and speed
            /// are both small, the speed is zeroed and onEnd runs and is cleared, which makes
            /// GetNewState switch to DisabledState in the same frame.
            /// </summary>
            private void CheckForFinish(float realDistanceToElement)
            {
                if (Mathf.Abs(realDistanceToElement) > _settings.DistanceThreshold)
                {
                    return;
                }

                if (Mathf.Abs(_currentVelocity) > _settings.VelocityEpsilon)
                {
                    return;
                }

                _currentVelocity = 0;
                if (_onEnd != null)
                {
                    _onEnd();
                    _onEnd = null;
                }
            }

            /// <summary>
            /// Adds whole laps while that brings the value closer to the plan, e.g. measured 300,
            /// desired 2500, lap 2200 gives 2500. It never subtracts, and a zero lap ends at once
            /// because both sides are equal.
            /// </summary>
            private float GetAdjustedDistanceToElement(float realDistanceToElement, float desiredDistanceToElement)
            {
                var result = realDistanceToElement;
                while (Mathf.Abs(result - desiredDistanceToElement) > Mathf.Abs(result + _fullCycleLength - desiredDistanceToElement))
                {
                    result += _fullCycleLength;
                }
                return result;
            }

            /// <summary>
            /// Stops the scroll rect and restores drag, whether the stop finished or another state
            /// replaced it.
            /// </summary>
            public override void OnExit(CarouselScrollRect scrollRect)
            {
                scrollRect.SetVelocity(0);
                scrollRect.SetDragEnabledForced(true);
            }
            public override bool IsActive()
            {
                return true;
            }
            public override float GetCurrentVelocity()
            {
                return _currentVelocity;
            }
            public override State GetNewState()
            {
                return _onEnd == null ? DisabledState.Instance : null;
            }
            /// <summary>
            /// Returns 0 without a scroll rect; the third argument is 0 in the constructor's
            /// forward-only query and -1000 during Update.
            /// </summary>
            private float GetDistanceToElement(bool onlyForward)
            {
                if (_scrollRect == null)
                {
                    return 0;
                }
                return _scrollRect.EstimateDistanceToElement(_itemIndex, _randomDelta, onlyForward ? 0 : -1000);
            }

            private interface IAlgorithm
            {
                float GetDistance(float time);
                float ConvertDistanceToVelocity(float distance);
            }

            /// <summary>
            /// Distance follows a + b·sin(c·t + d), with the angle sweeping from d to π/2 over
            /// fullDecelerationTime, and speed is its derivative b·c·cos(angle). The constants make
            /// distance 0 and speed maxVelocity at t = 0, and speed 0 at the end.
            /// </summary>
            private class TrigonometryDeceleration : IAlgorithm
            {
                private readonly float _a;
                private readonly float _b;
                private readonly float _c;
                private readonly float _d;

                public TrigonometryDeceleration(float fullDecelerationTime, float maxVelocity)
                {
                    _d = Mathf.PI/2f - 0.05f;
                    _c = (Mathf.PI/2f - _d) / fullDecelerationTime;
                    _b = maxVelocity / (_c * Mathf.Cos(_d));
                    _a = -_b * Mathf.Sin(_d);
                }

                public float GetDistance(float time)
                {
                    return _a + _b * Mathf.Sin(AngleFromTime(time));
                }

                public float ConvertDistanceToVelocity(float distance)
                {
                    return TimeToVelocity(DistanceToTime(distance));
                }

                private float DistanceToTime(float distance)
                {
                    // Inverts the distance formula, so distances from 0 to the full stopping
                    // distance map back to times from 0 to fullDecelerationTime.
                    var angle = Mathf.Asin((distance - _a) / _b);
                    return (angle - _d) / _c;
                }

                private float TimeToVelocity(float time) {
                    return _b * _c * Mathf.Cos(AngleFromTime(time));
                }

                private float AngleFromTime(float time)
                {
                    // The clamp holds the angle at π/2 past the full time, keeping distance at its
                    // maximum and speed at zero.
                    return Mathf.Clamp(_c * time + _d, 0f, Mathf.PI/2f);
                }
            }
        }
    }
}
