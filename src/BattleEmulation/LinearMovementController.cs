/*
 * Moves an object in a straight line at its MoveSpeed by interpolating between a start position
 * and a target over a time window read from the battle clock. MoveTo starts a new leg only when
 * the rounded target moves by more than 0.1 and, if the object is already moving, the heading
 * turns by more than 1 in Vector2d.Angle's units. ProcessMove must be called each tick to update
 * the position and switch the object to Idle on arrival. MarkSpeedDirty makes the next ProcessMove
 * restart the leg from the current position, so the remaining distance uses the new speed.
 */
using Sh;
using System;

namespace BattleEmulation
{
    public class LinearMovementController
    {
        readonly IMovableObject _object;
        readonly IBattleTimeProvider _timeProvider;

        double _beginMoveTime;
        double _endMoveTime;

        Vector2d _targetPos;
        Vector2d _beginMovePos;

        Vector2d _moveDir;
        public Vector2d MoveDirection
        {
            get { return _moveDir; }
        }

        bool _moveSpeedIsDirty;

        public LinearMovementController(IMovableObject movableObject, IBattleTimeProvider timeProvider)
        {
            _object = movableObject;
            _timeProvider = timeProvider;
        }

        public void MoveTo(Vector2d targetPos)
        {
            // Rounding to 4 decimals makes targets that differ only by tiny noise compare equal.
            targetPos = new Vector2d(Math.Round(targetPos.x, 4), Math.Round(targetPos.y, 4));

            if (targetPos == _targetPos && _object.IsMoving())
            {
                return;
            }

            // The comparison is against the last stored target, so a new target within 0.1 of it
            // starts nothing, even for an idle object; after Clear the stored target is the
            // origin.
            if ((_targetPos - targetPos).magnitude > 0.1)
            {
                if (_object.IsMoving())
                {
                    var prevMoveUnitDir = (_targetPos - _object.CurPos).normalized;
                    var newMoveUnitDir = (targetPos - _object.CurPos).normalized;
                    
                    var angle = Vector2d.Angle(prevMoveUnitDir, newMoveUnitDir);

                    if (angle > 1)
                    {
                        BeginMove(targetPos);
                    }
                }
                else
                {
                    BeginMove(targetPos);
                }
            }
        }

        void BeginMove(Vector3d targetPos)
        {
            _beginMoveTime = _timeProvider.BattleTime;

            _targetPos = targetPos;
            _beginMovePos = _object.CurPos;

            _moveDir = (_targetPos - _object.CurPos).normalized;

            // Components at or below Single.Epsilon become 0 and the others are rounded to 4
            // decimals; this only affects MoveDirection, while the position comes from Lerp.
            _moveDir = new Vector2d(
                Math.Abs(_moveDir.x) > Single.Epsilon ? Math.Round(_moveDir.x, 4) : 0,
                Math.Abs(_moveDir.y) > Single.Epsilon ? Math.Round(_moveDir.y, 4) : 0);

            double distance = (_targetPos - _object.CurPos).magnitude;

            // For example, a distance of 10 at speed 2 gives a 5-second leg ending at begin time +
            // 5.
            double moveTime = distance / _object.MoveSpeed;
            _endMoveTime = _beginMoveTime + moveTime;

            _object.SetCurState(BattleObjectState.Move);
        }

        public void ProcessMove()
        {
            if (!_object.IsMoving())
            {
                return;
            }

            if (_moveSpeedIsDirty)
            {
                BeginMove(_targetPos);
                _moveSpeedIsDirty = false;
            }

            // On arrival the position snaps exactly to the target instead of the last interpolated
            // point.
            if (_endMoveTime - _timeProvider.BattleTime <= MathUtils.TimeTolerance)
            {
                _object.SetPos(_targetPos);
                _object.SetCurState(BattleObjectState.Idle);
            }
            else
            {
                // For example, with a leg from time 2 to time 7, time 4.5 gives t = 0.5, which is
                // halfway.
                double t = (_timeProvider.BattleTime - _beginMoveTime) / (_endMoveTime - _beginMoveTime);
                _object.SetPos(Vector2d.Lerp(_beginMovePos, _targetPos, t));
            }
        }

        public void MarkSpeedDirty()
        {
            _moveSpeedIsDirty = true;
        }

        public void Clear()
        {
            // Resets the leg data only; the object's current state is left as it is.
            _beginMovePos = _targetPos = Vector2d.zero;
            _endMoveTime = _beginMoveTime = 0;
            _moveSpeedIsDirty = false;
        }
    }
}
