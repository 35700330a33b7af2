/*
 * Drives a portal's Spine animations with two extra skeletons. In the battles state a hands clip
 * plays again and again. Once a 20-tick timer has elapsed, the next choice switches to one of two
 * goblin clips, taken in turn, and hands resume after it. The inactive and shop states stop the
 * cycle, hide both extra skeletons and show the closed or open portal. Init and Uninit attach and
 * detach one Complete handler shared by both skeletons, and that handler picks the next clip from
 * the current state. The tick counter, readiness flag and last goblin clip are static, so all
 * instances share them.
 */
using Spine.Unity;
using UnityEngine;

namespace Sh.Portal
{
    public class DefaultPortalView : ConcretePortalView
	{
		public override void Init()
		{
            // Either AnimationState can be null after initialization, so each one is checked
            // separately before subscribing or unsubscribing.
            _handsAnimation.Initialize(false);
            _goblinAnimation.Initialize(false);
            if (_handsAnimation.AnimationState != null)
            {
                _handsAnimation.AnimationState.Complete += OnAnimationComplete;
            }
            if (_goblinAnimation.AnimationState != null)
            {
                _goblinAnimation.AnimationState.Complete += OnAnimationComplete;
            }
        }

        public override void Uninit()
        {
            if (_handsAnimation.AnimationState != null)
            {
                _handsAnimation.AnimationState.Complete -= OnAnimationComplete;
            }
            if (_goblinAnimation.AnimationState != null)
            {
                _goblinAnimation.AnimationState.Complete -= OnAnimationComplete;
            }
        }

        public override void SetInactiveState()
        {
            _activeState = false;
            _curAnimState = AnimationState.None;
            SetPortalAnimation(_closedPortalAnimName);
            _handsAnimation.gameObject.SetActive(false);
            _goblinAnimation.gameObject.SetActive(false);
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
            _curAnimState = AnimationState.None;
            SetPortalAnimation(_openPortalAnimName);
            _handsAnimation.gameObject.SetActive(false);
            _goblinAnimation.gameObject.SetActive(false);
        }

		private void SetPortalAnimation(string animName)
        {
	        // Setting null first forces the named animation to be applied again even when it is
	        // already current.
	        _portalAnimation.AnimationName = null;
			_portalAnimation.AnimationName = animName;
        }

        private void OnEnable()
        {
            PlayAnimation();
        }
        
        private void PlayAnimation()
        {
            if (!gameObject.activeInHierarchy || !_activeState)
            {
                return;
            }
            // From None, a ready flag starts a goblin clip directly; otherwise hands start, which
            // also starts the timer.
            if (_curAnimState == AnimationState.None)
            {
                if (_canStartGoblinAnimation)
                {
                    PlayGoblinAnimation();
                }
                else
                {
                    PlayHandsAnimation();
                }
            }
            // Any hands state reaching here, whether just started or already playing when
            // re-enabled, gets a new timer coroutine, because deactivating an object stops its
            // coroutines. The static count is not reset, so counting resumes from where it
            // stopped.
            if (_curAnimState == AnimationState.Hands)
            {
                StartAnimationTimer();
            }
        }
        
        private void PlayHandsAnimation()
        {
            _curAnimState = AnimationState.Hands;
            _handsAnimation.gameObject.SetActive(true);
            _goblinAnimation.gameObject.SetActive(false);
            _handsAnimation.AnimationState.SetAnimation(0, _handsAnimName, false);
            // Each hands replay restarts the coroutine without touching the static count, so the
            // period spans several hands clips.
            StartAnimationTimer();
        }

        private void PlayGoblinAnimation()
        {
            // Clearing the flag means the next goblin clip needs another full timer period. No
            // timer runs during the goblin clip; it restarts when hands resume.
            _canStartGoblinAnimation = false;
            _curAnimState = AnimationState.Goblin;
            _handsAnimation.gameObject.SetActive(false);
            _goblinAnimation.gameObject.SetActive(true);
            // Alternates the clips: if the last one was _goblinAnim1Name this plays
            // _goblinAnim2Name, and the other way round. Because the start value is
            // _goblinAnim1Name, the first goblin clip played is _goblinAnim2Name.
            var newAnim = _lastGoblinAnimation == _goblinAnim1Name ? _goblinAnim2Name : _goblinAnim1Name;
            _goblinAnimation.AnimationState.SetAnimation(0, newAnim, false);
            _lastGoblinAnimation = newAnim;
        }

        /// <summary>
        /// Both skeletons report here. A completion in the Hands state moves to a goblin clip if
        /// the flag is ready, otherwise it replays hands; any other state, such as a finished
        /// goblin clip, returns to hands.
        /// </summary>
        private void OnAnimationComplete(Spine.AnimationState state, int trackIndex, int loopCount)
        {
            if (_curAnimState == AnimationState.Hands)
            {
                if (_canStartGoblinAnimation)
                {
                    PlayGoblinAnimation();
                }
                else
                {
                    PlayHandsAnimation();
                }
            }
            else
            {
                PlayHandsAnimation();
            }
        }

        private void StartAnimationTimer()
        {
            if (_animationCoroutine != null)
            {
                StopCoroutine(_animationCoroutine);
            }
            _animationCoroutine = StartCoroutine(TickAnimationTimer());
        }

        private System.Collections.IEnumerator TickAnimationTimer()
        {
            // Adds one tick every _tickPeriod second, so 20 ticks set the flag after about 20
            // seconds. It does not start the goblin clip itself; the switch happens at the next
            // hands completion.
            while (!_canStartGoblinAnimation)
            {
                yield return new WaitForSeconds(_tickPeriod);
                ++_handsAnimationTime;
                if (_handsAnimationTime >= _handsAnimPeriod)
                {
                    _canStartGoblinAnimation = true;
                    _handsAnimationTime = 0f;
                    break;
                }
            }
        }

        public override bool ShouldFullyRotate()=> _portalAnimation.AnimationName == _openPortalAnimName;

        #pragma warning disable 0649
        [SerializeField]
        private SkeletonAnimation _portalAnimation;
        [SerializeField]
        private SkeletonAnimation _handsAnimation;
        [SerializeField]
        private SkeletonAnimation _goblinAnimation;
        #pragma warning restore 0649

        private const string _openPortalAnimName = "open";
        private const string _closedPortalAnimName = "close";
        
        private const string _handsAnimName = "animation";
        private const string _goblinAnim1Name = "animation1";
        private const string _goblinAnim2Name = "animation2";

        private const float _tickPeriod = 1;
        private const float _handsAnimPeriod = 20;
        /// <summary>
        /// Shared by all instances and kept after any one of them is destroyed, so a new view
        /// continues the same timer and clip rotation.
        /// </summary>
        private static float _handsAnimationTime;
        private static bool _canStartGoblinAnimation;
        private static string _lastGoblinAnimation = _goblinAnim1Name;
        
        private enum AnimationState
        {
            None,
            Hands,
            Goblin
        }
        
        private PortalController _portal;
        private AnimationState _curAnimState;
        private Coroutine _animationCoroutine;
        private bool _activeState;
    }
}
