/*
 * Moves an auto-clicker along a path on behalf of MoverByPath. Init adds a MoverByPath component
 * to this object and passes it this walker, the path and the completion callback. The mover then
 * reads the speed and drives the animation through this walker's methods. The walker counts as
 * moving only while that mover exists and is enabled.
 */
using System;
using Sh.Animations;
using Sh.Units;
using Sh.Waypoints;
using UnityEngine;

namespace Sh.Location.AutoClicker.AI
{
    public class AutoClickerAiWalker : MonoBehaviour, MoverByPath.IWalker
    {
        private SkeletonAnimationComponent _animation;
        private MoverByPath _moverByPath;

        private bool _run;
        private float _walkSpeed;


        public void Init(SkeletonAnimationComponent animation, float walkSpeed, Path path, Action onComplete)
        {
            _animation = animation;
            _walkSpeed = walkSpeed;

            // Init must run before any other call, since the animation methods use _animation set
            // here; each call adds a new MoverByPath, and only the latest is kept.
            _moverByPath = gameObject.AddComponent<MoverByPath>();
            _moverByPath.Init(this, path, onComplete);
        }

        public void SetRun(bool value)
        {
            _run = value;
        }

        protected void OnDestroy()
        {
            if (_moverByPath != null)
            {
                // Disabling first makes IsMoving false at once, because Destroy only removes the
                // component at the end of the frame.
                _moverByPath.enabled = false;
                Destroy(_moverByPath);
            }
        }

        public float GetSpeed()
        {
            // Running doubles the speed: a walk speed of 1.5 gives 3 while _run is set.
            return _walkSpeed * (_run ? 2 : 1);
        }

        public void SetAnimationScale(float value)
        {
            _animation.SetScale(value);
        }

        public void RefreshWalkAnimation()
        {
            // SetRun does not change the clip itself; this picks RUN or WALK from the current
            // flag.
            _animation.SetAnimation(_run ? AnimationData.RUN : AnimationData.WALK);
        }

        public void SetAnimationDirection(AnimationDirection value)
        {
            _animation.SetDirection(value);
        }

        public void PrepareDestroy()
        {
            if (_moverByPath != null)
            {
                _moverByPath.enabled = false;
            }
        }

        public bool IsMoving()
        {
            return _moverByPath != null && _moverByPath.enabled;
        }
    }
}
