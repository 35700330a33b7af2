/*
 * Keeps the points of the current coop map by travel point id, together with the server's selected
 * point and the ids of ready participants. UpdateState builds points from a map entry the first
 * time they appear and afterwards only refreshes their completed flag. ProcessChanges replaces the
 * selection and readiness. GetSelected and IsReady let the map history override that selection: a
 * locked point comes first, then the point of an unfinished last battle.
 */
using Google.ProtocolBuffers;
using JetBrains.Annotations;
using Sh.Coop.BattleMap.Enemies;
using Sh.Coop.BattleMap.History;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using CSCoopEntry = Sh.ServerInteraction.CoopEntry;

namespace Sh.Coop.BattleMap.Points
{
    public class CoopPointsHolder : ICoopPointsHolder
    {
        private readonly Dictionary<int, ICoopPoint> _points = new Dictionary<int, ICoopPoint>();
        private readonly CoopBattleMap _map;
        private readonly ICoopPointsFactory _pointsFactory;
        private int? _selectedPoint;
        private readonly List<int> _readyParticipants = new List<int>();


        public CoopPointsHolder(CoopBattleMap map, ICoopPointsFactory pointsFactory)
        {
            _map = map;
            _pointsFactory = pointsFactory;
        }


        private void ForceCallChanged()
        {
            foreach (var pair in _points)
            {
                pair.Value.CallChanged();
            }
        }


        /// <summary>
        /// A null entry drops all points. Entries with no matching static data in the zone, or
        /// whose type the factory rejects, are skipped, so a later entry for the same id is tried
        /// again.
        /// </summary>
        public void UpdateState(CSCoopEntry entry)
        {
            if (entry == null)
            {
                _points.Clear();
                return;
            }

            var zone = DataHelper.Coop.GetTravelZone(entry.Map.ZoneId);

            foreach (var pointEntry in entry.Map.PointsList)
            {
                var pointData =
                    zone.TravelPointsList.FirstOrDefault(e => e.Id == pointEntry.TravelPointId);
                if (pointData == null)
                {
                    Logger.ErrorFormat("CoopBattleMap.BuildZone: pointData == null (id: {0})", pointEntry.TravelPointId);
                    continue;
                }

                var point = GetPoint(pointEntry.TravelPointId);
                if (point != null)
                {
                    point.RefreshShort(pointEntry);
                    continue;
                }

                point = _pointsFactory.Create(pointData, pointEntry, _map);
                if (point == null)
                    continue;

                _points.Add(pointData.Id, point);
            }

            // While the map is not active, every point is told to raise its changed event.
            if (!_map.IsActive())
            {
                ForceCallChanged();
            }
        }

        public IEnumerable<ICoopPoint> GetPoints()
        {
            return _points.Values;
        }

        [CanBeNull]
        public ICoopPoint GetPoint(int id)
        {
            if (!_points.TryGetValue(id, out var point))
                return null;
            return point;
        }

        public ICoopBattlePoint GetBattlePoint(int id)
        {
            return GetPoint(id) as ICoopBattlePoint;
        }

        /// <summary>
        /// Example: with no locked point and the last battle on point 7 still unfinished, point 7
        /// is returned even if the server selected point 3. The selected id is used only when the
        /// history gives neither.
        /// </summary>
        public ICoopPoint GetSelected()
        {
            var lockedPoint = _map.GetHistory().GetLockedPoint();
            if (lockedPoint != null)
                return lockedPoint;

            var battleFrame = _map.GetHistory().GetLastBattle();
            if (battleFrame != null && !battleFrame.IsComplete(true))
                return GetPoint(battleFrame.GetPointId());

            return _selectedPoint.HasValue ? GetPoint(_selectedPoint.Value) : null;
        }

        /// <summary>
        /// Follows the same order as GetSelected; in the two history cases the participant is
        /// ignored and only the point id decides.
        /// </summary>
        public bool IsReady(ICoopPoint point, ICoopParticipant participant)
        {
            var lockedPoint = _map.GetHistory().GetLockedPoint();
            if (lockedPoint != null)
                return lockedPoint.GetId() == point.GetId();

            var battleFrame = _map.GetHistory().GetLastBattle();
            if (battleFrame != null && !battleFrame.IsComplete(true))
                return battleFrame.GetPointId() == point.GetId();

            if (!_selectedPoint.HasValue || point.GetId() != _selectedPoint.Value)
                return false;
            return _readyParticipants.Contains(participant.GetId());
        }

        /// <summary>
        /// Clears the old selection and ready list first, so a null state leaves nothing selected
        /// or ready; the map is notified in both cases.
        /// </summary>
        public void ProcessChanges(CoopSelectedPointState state)
        {
            _readyParticipants.Clear();
            _selectedPoint = null;

            if (state == null)
            {
                _map.CallChanged();
                return;
            }

            _readyParticipants.AddRange(state.ReadyParticipantsList);
            _selectedPoint = state.SelectedPointId;

            _map.CallChanged();
        }


        /// <summary>
        /// Resets the selection only; the ready list stays until the next ProcessChanges or
        /// Dispose.
        /// </summary>
        public void OnDestroyLocation()
        {
            _selectedPoint = default;
        }
        
        public void Dispose()
        {
            foreach (var pair in _points)
            {
                pair.Value.Dispose();
            }

            _points.Clear();
            _selectedPoint = default;
            _readyParticipants.Clear();
        }
        


        #region IEnumerable impl

        public IEnumerator<ICoopPoint> GetEnumerator()
        {
            return GetPoints().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

    }
}
