/*
 * Decides what an auto-clicker does next by keeping one AutoClickerAi component on its GameObject
 * and swapping it. A target finder supplies targets. When an AI finishes at a target, the
 * controller plays that target's action animation and clicks the target on the animation's ACTION
 * event. After the clip's duration it asks for the next target and moves to it, or roams when
 * there is none, or switches to the work-completed state once the contract is inactive. While an
 * action animation is pending, ChangeAi refuses to swap and ProcessNextTarget is blocked. SetAi
 * only adds a type that is not already on the object.
 */
using System.Collections;
using Sh.Animations;
using Sh.Location.AutoClicker.AI;
using Sh.Location.QueuedObjectsManagement;
using Sh.Rooms;
using Sh.Settings;
using Sh.Units;
using UnityEngine;

namespace Sh.Location.AutoClicker
{
    public class AutoClickerAiController
    {
        /// <summary>
        /// Computed once for all instances; StartWorkingFromOutPoint places every new auto-clicker
        /// here.
        /// </summary>
        public static readonly Vector3 OutPosition = SpawnSystem.GetOutPoint();


        protected readonly AutoClickerTargetFinder Target;
        private readonly AutoClicker _owner;

        /// <summary>
        /// Set from the start of an action animation until the ACTION event,
        /// ClearAnimationActionEvent or the end of the clip's duration; while it is set, ChangeAi
        /// does nothing.
        /// </summary>
        private IAutoClickerTarget _waitingAnimationTarget;
        private AutoClickerAi _currentAi;
        /// <summary>
        /// False while an action animation plays, so calls to ProcessNextTarget from other paths,
        /// such as a failure or a renewal, are ignored until the coroutine sets it back.
        /// </summary>
        private bool _canProcessNextTarget = true;


        public AutoClickerAiController(AutoClicker owner)
        {
            _owner = owner;
            Target = new AutoClickerTargetFinder(owner.Contract, owner.transform);
        }


        public IAutoClickerTarget GetCurrentTarget()
        {
            return Target.GetCurrent();
        }

        private void PrepareAnimationActionEvent()
        {
            // The target is captured here, so the click goes to the target the clicker walked to
            // even if the finder moves on.
            _waitingAnimationTarget = Target.GetCurrent();

            var animationName = DataHelper.AutoClicker.GetAnimation(_owner.Contract.GetAutoClickerId(),
                _waitingAnimationTarget.GetTargetType());

            var animationData = new AnimationData(animationName, false);
            _owner.Animation.SetAnimationImmediately(animationData);
            // This listener is removed again by ClearAnimationActionEvent, normally right after
            // the first ACTION event.
            _owner.Animation.AddListener(AnimationEventType.ACTION, OnAnimationAction);

            _canProcessNextTarget = false;
            // The wait runs as a coroutine on the animation component, so it ends if that
            // component's object is destroyed.
            _owner.Animation.StartCoroutine(ProcessNextTargetAfterAnimation(animationName));
        }

        private IEnumerator ProcessNextTargetAfterAnimation(string animationName)
        {
            // The wait lasts the whole clip, whether or not the ACTION event has already fired;
            // only then is the next target processed.
            yield return new WaitForSeconds(_owner.Animation.GetAnimationDuration(animationName));
            _waitingAnimationTarget = null;
            _canProcessNextTarget = true;
            ProcessNextTarget();
        }


        public void ClearAnimationActionEvent()
        {
            if (_waitingAnimationTarget != null)
            {
                _owner.Animation.RemoveListener(AnimationEventType.ACTION, OnAnimationAction);
                _waitingAnimationTarget = null;
            }
        }

        public void DestroyOwner()
        {
            _owner.Destroy();
        }


        public void OnEditorOpened()
        {
            SetAi<AutoClickerAiEditor>();
        }

        public void OnContractCanceled()
        {
            // The location's auto-clicker list cancels the contract first; the cancel-working AI
            // is added only if it is not already present.
            Game.Instance.Location.AutoClickers.CancelContract(_owner);
            SetAi<AutoClickerAiCancelWorking>();
        }

        public void OnContractRenewed()
        {
            ProcessNextTarget();
        }

        public virtual void OnUpdateGameTime()
        {
            if (_owner.Contract.IsActive())
            {
                if (Target.GetCurrent() != null)
                {
                    // Resetting the flag lets the next ProcessNextTarget proceed, and SetAi keeps
                    // a move that is already running from being restarted.
                    _canProcessNextTarget = true;
                    SetAi<AutoClickerAiMoveToTarget>();
                }
            }
            else
            {
                SetAi<AutoClickerAiWorkCompleted>();
            }
        }

        public void StartWorkingFromOutPoint()
        {
            _owner.transform.position = OutPosition;
            ChangeAi<AutoClickerAiRoaming>();
        }

        public virtual void StartWorkingFromQueue()
        {
            _owner.transform.localPosition = LocationObjectsQueue.HeadPosition;
            ChangeAi<AutoClickerAiWorkCompleted>();
            // The clicker is put at the queue head at once instead of walking there.
            _currentAi.SetPositionImmediately();
        }

        public void StartWorkingFromRoom()
        {
            var target = Target.GetCurrent();
            var roomsManager = Game.Instance.Location.Rooms;
            // With a current target, the clicker starts in the room holding that target; otherwise
            // it starts in a random room, and a null room leaves the position unchanged.
            var room = target != null ? roomsManager.GetInPosition(target.GetTargetPosition()) : roomsManager.GetRandomRoom();
            if (room != null)
            {
                // Standing point in the horizontal middle of the room, slightly raised: a room 8 m
                // wide at (10, 0, 0) gives (14, 0.2, 1).
                _owner.transform.position = room.transform.position + new Vector3(room.GetWidthInMeters() / 2, 0.2f, 1f);
            }

            ChangeAi<AutoClickerAiRoaming>();
        }

        public virtual void OnAiFail()
        {
            ProcessNextTarget();
        }

        public virtual void OnAiComplete()
        {
            var target = Target.GetCurrent();
            if (target != null)
            {
                // Arrival at a target starts the click animation; with no current target it goes
                // straight on to the next one.
                PrepareAnimationActionEvent();
            }
            else
            {
                ProcessNextTarget();
            }
        }

        private void OnAnimationAction(AnimationEventType type)
        {
            if (type != AnimationEventType.ACTION)
            {
                return;
            }

            // The target may have become unclickable while the animation played, and then no click
            // is made.
            if (_waitingAnimationTarget != null && _waitingAnimationTarget.CanClick())
            {
                _waitingAnimationTarget.Click();
            }

            // The listener is removed after the first ACTION event, so one animation gives at most
            // one click.
            ClearAnimationActionEvent();
        }

        protected virtual void ProcessNextTarget()
        {
            if (_canProcessNextTarget == false)
            {
                return;
            }

            // An expired contract takes priority over any remaining targets.
            if (_owner.Contract.IsActive() == false)
            {
                SetAi<AutoClickerAiWorkCompleted>();
                return;
            }

            var target = Target.GetNext();
            if (target != null)
            {
                ChangeAi<AutoClickerAiMoveToTarget>();
            }
            else
            {
                ChangeAi<AutoClickerAiRoaming>();
            }
        }

        protected void ChangeAi<TAi>() where TAi : AutoClickerAi
        {
            // No swap while a click animation is pending; the coroutine calls ProcessNextTarget
            // again afterwards.
            if (_waitingAnimationTarget != null)
            {
                return;
            }

            if (_currentAi != null)
            {
                // The current AI can veto being replaced, and then the request is dropped, not
                // queued.
                if (_currentAi.CanBeChanged() == false)
                {
                    return;
                }

                // DestroyImmediate removes the old component now rather than at frame end, so the
                // object never carries two AIs at once.
                Object.DestroyImmediate(_currentAi);
            }

            _currentAi = _owner.gameObject.AddComponent<TAi>();
            // Each new AI gets its movement speed from the settings entry for this auto-clicker's
            // id.
            _currentAi.Init(this, _owner.Animation, DataHelper.AutoClicker.Get(_owner.Id).Speed);
        }

        protected void SetAi<TAi>() where TAi : AutoClickerAi
        {
            var ai = _owner.gameObject.GetComponent<TAi>();
            if (ai == null)
            {
                ChangeAi<TAi>();
            }
        }

        public void StopPerforming()
        {
            ClearAnimationActionEvent();
            // Drops any pending click first, since ChangeAi refuses to swap while a click is
            // pending.
            ChangeAi<AutoClickerAiDoNothing>();
        }
    }
}
