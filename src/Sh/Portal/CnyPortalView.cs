/*
 * Drives a portal's Spine animations. The portal skeleton shows open or closed, and in the battles
 * state a separate dragons skeleton plays once and then waits a timed gap before it plays again.
 * Init subscribes to the dragons' Complete event and Uninit removes the handler. PlayAnimation
 * runs on entering the battles state and on OnEnable. It either starts the dragons at once or
 * hides them and starts a coroutine that counts ticks until the gap ends. The tick counter and the
 * readiness flag are static, so every instance of this view shares one cycle.
 */
using Spine.Unity;
using UnityEngine;

namespace Sh.Portal
{
    public class CnyPortalView : ConcretePortalView
	{
        public override void Init()
        {
            // AnimationState can be null after initialization, so both Init and Uninit check it
            // before touching the Complete event.
            _dragonsAnimation.Initialize(false);
            if (_dragonsAnimation.AnimationState != null)
            {
                _dragonsAnimation.AnimationState.Complete += OnAnimationComplete;
            }
        }

        public override void Uninit()
        {
            if (_dragonsAnimation.AnimationState != null)
            {
                _dragonsAnimation.AnimationState.Complete -= OnAnimationComplete;
            }
        }

        public override void SetInactiveState()
        {
            _activeState = false;
            SetPortalAnimation(_closedPortalAnimName);
            _dragonsAnimation.gameObject.SetActive(false);
            _curAnimState = AnimationState.None;
        }

        public override void SetActiveStateBattles()
        {
            _activeState = true;
            SetPortalAnimation(_openPortalAnimName);
            PlayAnimation();
        }

        public override void SetActiveStateShop()
        {
            _activeState = false;
            SetPortalAnimation(_openPortalAnimName);
            _dragonsAnimation.gameObject.SetActive(false);
            _curAnimState = AnimationState.None;
        }

        private void SetPortalAnimation(string animName)
        {
            // Setting null first makes the next assignment a change even when animName is already
            // current, so the animation is applied again.
            _portalAnimation.AnimationName = null;
            _portalAnimation.AnimationName = animName;
        }

        private void OnEnable()
        {
            PlayAnimation();
        }
        
        private void PlayAnimation()
        {
            // Does nothing while the object is inactive in the hierarchy or outside the battles
            // state; OnEnable calls it again once the view is shown. Coroutines cannot start on an
            // inactive object.
            if (!gameObject.activeInHierarchy || !_activeState)
            {
                return;
            }
            // Acts only from None; while the dragons are playing, the Complete handler decides the
            // next step.
            if (_curAnimState == AnimationState.None)
            {
                if (_canStartDragonsAnimation)
                {
                    PlayDragonsAnimation();
                }
                else
                {
                    _dragonsAnimation.gameObject.SetActive(false);
                    StartAnimationTimer();
                }
            }
        }

        private void PlayDragonsAnimation()
        {
            _canStartDragonsAnimation = false;
            _curAnimState = AnimationState.Dragons;
            _dragonsAnimation.gameObject.SetActive(true);
            _dragonsAnimation.AnimationState.SetAnimation(0, _dragonsAnimName, false);
        }

        /// <summary>
        /// Any completion resets the counter and starts a new gap. With a 1-second tick and a
        /// period of 15, the dragons play again after about 15 ticks.
        /// </summary>
        private void OnAnimationComplete(Spine.AnimationState state, int trackIndex, int loopCount)
        {
            _curAnimState = AnimationState.None;
            _dragonsAnimationTime = 0;
            StartAnimationTimer();
        }

        private void StartAnimationTimer()
        {
            // Stopping the previous coroutine keeps a single counter running on this instance.
            if (_animationCoroutine != null)
            {
                StopCoroutine(_animationCoroutine);
            }
            _animationCoroutine = StartCoroutine(TickAnimationTimer());
        }

        private System.Collections.IEnumerator TickAnimationTimer()
        {
            // The loop ends at once if the shared flag is already true, for example when another
            // instance set it.
            while (!_canStartDragonsAnimation)
            {
                yield return new WaitForSeconds(_tickPeriod);
                ++_dragonsAnimationTime;
                if (_dragonsAnimationTime >= _dragonsAnimPeriod)
                {
                    _canStartDragonsAnimation = true;
                    _dragonsAnimationTime = 0f;
                    // PlayAnimation checks the state again. If the view has left the battles
                    // state, the flag stays true and the dragons start on the next activation.
                    PlayAnimation();
                    break;
                }
            }

        }

        /// <summary>
        /// True while the portal shows the open animation, which both the battles and shop states
        /// set.
        /// </summary>
        public override bool ShouldFullyRotate() => _portalAnimation.AnimationName == _openPortalAnimName;

        #pragma warning disable 0649
        [SerializeField]
        private SkeletonAnimation _portalAnimation;
        [SerializeField]
        private SkeletonAnimation _dragonsAnimation;
        #pragma warning restore 0649

        private const string _openPortalAnimName = "open";
        private const string _closedPortalAnimName = "close";

        private const string _dragonsAnimName = "animation";
        
        private const float _tickPeriod = 1;
        private const float _dragonsAnimPeriod = 15;
        /// <summary>
        /// These statics are shared by all instances and outlive them, so a newly created view may
        /// start with the flag already true.
        /// </summary>
        private static float _dragonsAnimationTime;
        private static bool _canStartDragonsAnimation;
        
        private enum AnimationState
        {
            None,
            Dragons
        }
        
        private AnimationState _curAnimState;
        private Coroutine _animationCoroutine;
        private bool _activeState;
    }
}
