using Sh.Animations;
using Sh.Location.AutoClicker.AI;
using Sh.Waypoints;
using UnityEngine;

namespace Sh.Location.AutoClicker
{
    /// <summary>
    /// One state of the helper's behaviour, attached to its object by AutoClickerAiController:
    /// walks the path the state gives and reports its end to the state.
    /// </summary>
    public abstract class AutoClickerAi : MonoBehaviour
    {
        protected AutoClickerAiController Controller { get; private set; }
        protected SkeletonAnimationComponent AnimationController { get; private set; }
        protected float Speed { get; private set; }

        protected AutoClickerAiWalker _walker;

        public void Init(AutoClickerAiController controller, SkeletonAnimationComponent animation, float speed)
        {
            Controller = controller;
            AnimationController = animation;
            Speed = speed;
            OnInit();
        }

        protected virtual void OnInit()
        {
            StartPath();
        }

        protected void StartPath()
        {
            RemoveWalker();

            var path = GetPath();
            if (path == null)
            {
                AnimationController.SetAnimation(AnimationData.IDLE);
                OnPathFail();
                return;
            }

            _walker = gameObject.AddComponent<AutoClickerAiWalker>();
            _walker.SetRun(MustRunning());
            _walker.Init(AnimationController, Speed, path, OnWalkerComplete);
        }

        private void OnWalkerComplete()
        {
            AnimationController.SetAnimation(AnimationData.IDLE);
            OnPathComplete();
        }

        /// <summary>
        /// False while the state must finish what it does, such as leaving the location.
        /// </summary>
        public virtual bool CanBeChanged()
        {
            return true;
        }

        public virtual void SetPositionImmediately()
        {
        }

        protected abstract bool MustRunning();

        /// <summary>
        /// The way to walk; null when the state has nowhere to go.
        /// </summary>
        protected abstract Path GetPath();

        protected abstract void OnPathComplete();

        protected virtual void OnPathFail()
        {
        }

        private void RemoveWalker()
        {
            if (_walker != null)
            {
                _walker.PrepareDestroy();
                Destroy(_walker);
                _walker = null;
            }
        }

        protected virtual void OnDestroy()
        {
            RemoveWalker();
        }
    }
}
