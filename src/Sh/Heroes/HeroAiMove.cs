/*
 * Moves the hero along a path that a subclass builds. It attaches a MoverByPath component and acts
 * as the walker the mover queries for speed, walk animation, animation scale and facing. When the
 * mover reports the path finished, the supplied callback runs, and Dispose destroys the mover
 * component.
 */
using System;
using Sh.Animations;
using Sh.Rooms;
using Sh.Units;
using Sh.Waypoints;
using UnityEngine;

namespace Sh.Heroes
{
    public abstract class HeroAiMove : HeroAi, MoverByPath.IWalker
    {
        private readonly Action _onComplete;
        private AnimationData _animation;

        protected HeroAiMove(Action onComplete)
        {
            _onComplete = onComplete;
        }

        protected override void Init()
        {
            // Any MoverByPath already on the hero is destroyed before a new one is added. Unity's
            // Destroy takes effect at the end of the frame.
            ClearCurrentMover();
            // RefreshWalkAnimation replays this stored animation whenever the mover asks for it.
            _animation = AnimationData.WALK;
            MoverByPath mover = _hero.gameObject.AddComponent<MoverByPath>();
            Path path = GetNewPath();
            mover.Init(this, path, OnPathCompleted);
        }

        private void OnPathCompleted()
        {
            _onComplete.Invoke();
        }

        protected abstract Path GetNewPath();

        public float GetSpeed()
        {
            return 1f;
        }

        public void SetAnimationScale(float value)
        {
            _hero.Animation.SetScale(value);
        }

        public void RefreshWalkAnimation()
        {
            _hero.Animation.SetAnimation(_animation);
        }

        public void SetAnimationDirection(AnimationDirection value)
        {
            _hero.Animation.SetDirection(value);
        }

        public override void Dispose()
        {
            ClearCurrentMover();
        }
        
        private void ClearCurrentMover()
        {
            UnityEngine.Object.Destroy(_hero.GetComponent<MoverByPath>());
        }

        protected Vector3 GetPositionToStandInRoom(RoomBase room)
        {
            float roomWidth = room.GetWidthInMeters();
            // In rooms wider than 2 m, x is random and at least 1 m from either edge, so a width
            // of 6 gives 1 to 5. Narrower rooms use the centre, so a width of 1.5 gives 0.75.
            float x = roomWidth > 2f ? UnityEngine.Random.Range(1f, roomWidth - 1f) : roomWidth / 2f;
            Vector3 globalY0 = room.transform.position;
            // The offset is taken from the room transform's position, with y raised by 0.2 and z
            // at 1 plus a random jitter of up to ±0.1.
            Vector3 squadPosition = globalY0 +
                                    new Vector3(x, 0.2f,
                                        1f + UnityEngine.Random.Range(-0.1f, 0.1f));
            return squadPosition;
        }
    }
}
