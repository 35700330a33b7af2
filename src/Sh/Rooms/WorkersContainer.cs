using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Units;
using UnityEngine;

namespace Sh.Rooms
{
    /// <summary>
    /// The units working in a room. Workers are added and removed through Worker, which also keeps
    /// the server and the room listeners in step.
    /// </summary>
    public class WorkersContainer : MonoBehaviour, IEnumerable<Unit>
    {
        /// <summary>
        /// For a room that goes away: forgets its workers without telling them.
        /// </summary>
        public static readonly Action<WorkersContainer> DestroyActionClear = workers => workers._units.Clear();

        private readonly List<Unit> _units = new List<Unit>();

        private RoomBase _room;

        public Room Room
        {
            get { return GetRoom().Room; }
        }

        public RoomBase GetRoom()
        {
            if (_room == null)
            {
                _room = GetComponent<RoomBase>();
            }

            return _room;
        }

        public void Add(Unit unit)
        {
            if (!_units.Contains(unit))
            {
                _units.Add(unit);
            }
        }

        public bool Remove(Unit unit)
        {
            return _units.Remove(unit);
        }

        public bool Contains(Unit unit)
        {
            return unit != null && _units.Contains(unit);
        }

        public bool Contains(int unitId)
        {
            return _units.Any(unit => unit.Id == unitId);
        }

        public bool Full()
        {
            return _units.Count >= Room.MaxWorkers;
        }

        public bool Empty()
        {
            return _units.Count == 0;
        }

        public int Count()
        {
            return _units.Count;
        }

        /// <summary>
        /// A random worker that stands inside the room right now, or null.
        /// </summary>
        public Unit GetRandomWithinRoom()
        {
            var inside = _units.Where(unit => unit.GetWorker().StandsInWorkingRoom()).ToList();
            return inside.Count == 0 ? null : inside[UnityEngine.Random.Range(0, inside.Count)];
        }

        /// <summary>
        /// The worker a drop of the given unit would displace: the one with the lowest value of
        /// what the room uses (its stat, or craft time reduction). Null when nobody works here.
        /// </summary>
        public Unit GetLeastAppropriateWorker(Unit newUnit, RoomBase sourceRoom)
        {
            Unit result = null;
            float resultValue = float.MaxValue;
            foreach (var unit in _units)
            {
                if (unit == newUnit)
                {
                    continue;
                }

                var value = GetAppropriateness(unit);
                if (result == null || value < resultValue)
                {
                    result = unit;
                    resultValue = value;
                }
            }

            return result;
        }

        private float GetAppropriateness(Unit unit)
        {
            switch (Room.Type)
            {
                case Room.Types.Type.PRODUCTION:
                    var producer = GetRoom().GetResourceProducer();
                    return producer == null ? 0 : unit.GetStats().GetCurrent(producer.Article.UnitStatInfluence.Stat).RoundedInt();
                case Room.Types.Type.BARRACKS:
                    return unit.GetStats().GetCurrent(UnitStat.FIGHTER).RoundedInt();
                case Room.Types.Type.TRAINING:
                    return unit.GetStats().GetCurrent(Room.GetExtension(TrainingRoomArticle.Ext).Stat).RoundedInt();
                default:
                    return BonusCoefficientManager.CalclulateCraftTimeReductionCoefficientForDisplay(unit);
            }
        }

        /// <summary>
        /// Drops the unit's current way in the room; the next Move builds a new one.
        /// </summary>
        public void RemoveUnitPath(Unit unit)
        {
            var strategy = unit.GetMovement().CurrentStrategy;
            if (strategy != null)
            {
                strategy.Clear(unit);
            }
        }

        public void TryClearPaths()
        {
            foreach (var unit in _units)
            {
                RemoveUnitPath(unit);
            }
        }

        public void ResendWorkersToWorkplaces()
        {
            foreach (var unit in _units.ToList())
            {
                unit.GetMovement().Move();
            }
        }

        public IEnumerator<Unit> GetEnumerator()
        {
            return _units.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
