/*
 * Picks and runs a movement strategy for one unit. The strategy instances are static and shared by
 * every unit, so each is given the unit as an argument. FindStrategyType derives the type from the
 * unit's queue, working room and room state. Move clears the current strategy, switches, then
 * either moves or restores state from load. While disabled, Move and AfterLoadRoomStates do
 * nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Units
{
	public class UnitMovementManager
	{
		private readonly Unit _unit;

		private static readonly IDictionary<UnitMovementStrategy.Type, UnitMovementStrategy> strategies =
			new Dictionary<UnitMovementStrategy.Type, UnitMovementStrategy>
			{
				{UnitMovementStrategy.Type.NOT_ACCEPTED, new NotAcceptedStrategy()},
				{UnitMovementStrategy.Type.UNEMPLOYED, new UnEmployedStrategy()},
				{UnitMovementStrategy.Type.WORK, new WorkStrategy()},
				{UnitMovementStrategy.Type.CONSTRUCT, new ConstructStrategy()},
				{UnitMovementStrategy.Type.INACTIVE, new InactiveStrategy()},
				{UnitMovementStrategy.Type.DEPORTATION, new DeportationStrategy()},
				{UnitMovementStrategy.Type.PANIC, new PanicStrategy()}
			};

		private UnitMovementStrategy _currentStrategy;
		public UnitMovementStrategy CurrentStrategy { get { return _currentStrategy; } }

		private bool _enabled = true;

		public UnitMovementManager(Unit unit)
		{
			_unit = unit;
		}

		public UnitMovementStrategy.Type GetMovementType()
		{
			// Reverse lookup by instance; First throws when no strategy has been set yet.
			return strategies.First(item => item.Value == _currentStrategy).Key;
		}

		public void SetEnabled(bool enabled)
		{
			_enabled = enabled;
		}

		public void StopMoving()
		{
			Move(UnitMovementStrategy.Type.NOT_ACCEPTED, false);
		}

		public void AfterLoadRoomStates()
		{
			if (!_enabled)
			{
				return;
			}

			_currentStrategy = FindStrategy();
			// Unlike Move, this does not Clear a previous strategy.
			_currentStrategy.InitFromLoad(_unit);
		}

		private UnitMovementStrategy.Type FindStrategyType()
		{
			// Checks run in priority order: a queued unit is not accepted, a room event not yet
			// finishing makes the worker panic before inactivity is considered, and only then come
			// the unemployed, construction, idle-room and work cases.
			if (_unit.InQueue)
			{
				return UnitMovementStrategy.Type.NOT_ACCEPTED;
			}

			RoomBase curRoom = _unit.GetWorker().CurrentWorkingRoom != null ? _unit.GetWorker().CurrentWorkingRoom.GetRoom() : null;
			if (curRoom != null)
			{
				RoomEventController eventController = curRoom.GetComponent<RoomEventController>();
				if (eventController != null && eventController.State != RoomEventController.EventState.Finishing)
				{
					return UnitMovementStrategy.Type.PANIC;
				}
			}

			if (_unit.IsInactive())
			{
				return UnitMovementStrategy.Type.INACTIVE;
			}

			if (curRoom == null)
			{
				return UnitMovementStrategy.Type.UNEMPLOYED;
			}

			if (curRoom.IsUnderConstruction())
			{
				return UnitMovementStrategy.Type.CONSTRUCT;
			}

			// An inactive room, the listed room types and a hospital whose worker is undamaged all
			// leave the worker idle.
			if (!curRoom.GetComponent<RoomState>().IsActive
				|| curRoom.Room.Type == Settings.Room.Types.Type.THRONE
				|| curRoom.Room.Type == Settings.Room.Types.Type.ARSENAL
				|| curRoom.Room.Type == Settings.Room.Types.Type.STORAGE
				|| curRoom.Room.Type == Settings.Room.Types.Type.CLAN_HALL
				|| curRoom.Room.Type == Settings.Room.Types.Type.TROPHY_ROOM
				|| (curRoom.Room.Type == Settings.Room.Types.Type.HOSPITAL
					&& !_unit.GetStats().Helper().IsDamaged()))
			{
				return UnitMovementStrategy.Type.INACTIVE;
			}

			return UnitMovementStrategy.Type.WORK;
		}

		private UnitMovementStrategy FindStrategy()
		{
			return strategies[FindStrategyType()];
		}

		public void Move(UnitMovementStrategy.Type type, bool fromLoad = false)
		{
			if (!_enabled)
			{
				return;
			}

			if (_currentStrategy != null)
			{
				_currentStrategy.Clear(_unit);
			}

			_currentStrategy = strategies[type];

			if (fromLoad)
			{
				_currentStrategy.InitFromLoad(_unit);
			}
			else
			{
				_currentStrategy.Move(_unit);
			}
		}

		public void Move(bool fromLoad)
		{
			Move(FindStrategyType(), fromLoad);
		}

		public void Move()
		{
			Move(FindStrategyType(), false);
		}
	}
}
