/*
 * Moves a unit along one of a staircase room's stored paths, picked by direction. Init chooses the
 * path and sets the load flag. Update then advances through StepForward each frame and invokes the
 * completion callback on every frame where it returns false.
 */
using System;
using Sh.Rooms;
using Sh.Waypoints;
using UnityEngine;

namespace Sh.Units
{
public class UnitStaircaseAi : UnitMovementAI
{
    public enum StaircaseDirection
    {
        Up,
        Down
    }
    
    private StaircaseDirection _direction;
    private bool _loadFinished;
    private RoomBase _staircase;
    
    public void Init(Unit unit, StaircaseDirection direction, Action<Unit> onCompleteMovement, float speed, RoomBase staircase)
    {
        Init(unit);
        
        _staircase = staircase;
        _direction = direction;
        _movementComplete = onCompleteMovement;

        var paths = Main.Instance.PathsContainer.GetForRoom(_staircase);
        if (paths == null)
        {
            Debug.LogError("Cannot find paths for room " + GraphicUtils.GetRoomGraphicsName(_staircase.Room));
            Destroy(this);
            return;
        }
        
        // Only the first two paths are checked. Up takes a path whose last point has local y at
        // least 0.2, and Down takes one below 0.2; an end y of 0.5 matches Up only.
        for (var i = 0; i < Math.Min(paths.Count, 2); i++)
        {
            var path = paths[i];
            if (_direction == StaircaseDirection.Up && path.points[path.points.Length - 1].position.y >= 0.2f ||
                _direction == StaircaseDirection.Down && path.points[path.points.Length - 1].position.y < 0.2f)
            {
                _path = path;
                break;
            }
        }

        if (_path == null)
        {
            Destroy(this);
        }

        _loadFinished = true;
    }

    protected override Vector3 GetPathPointPosition(int index)
    {
        // Path points are stored relative to the staircase, so its world position is added.
        return _staircase.transform.position + _path.points[index].position;
    }

    private void Update()
    {
        if (!_loadFinished)
            return;
        
        if (!StepForward())
        {
            _movementComplete(_unit);
        }
    }
}
}
