/*
 * Chooses which unit a screen touch refers to. It projects each unit's skeleton follower through
 * the main camera and keeps units close enough to the touch, either within a DPI-scaled minimum
 * distance or within the unit's on-screen half height. Units in a fight are dropped, and the rest
 * are sorted by distance. FindCycled then prefers the nearest unit not recorded in the
 * last-selected list. The unit list is held by reference from the caller, so removals here change
 * the caller's list.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh.Units
{
    public class UnitsSelection
    {
        /// <summary>
        /// World-space height added above the skeleton follower to measure half a unit's body on
        /// screen.
        /// </summary>
        private const float UnitsHalfLogicSize = 0.9f;
        /// <summary>
        /// Widens that on-screen half height by 20% when accepting touches.
        /// </summary>
        private const float UnitScreenSizeAdjust = 1.2f;

        private readonly List<Unit> _units;
        private readonly LinkedList<Unit> _lastSelectedUnits;
        private readonly float _minTouchDistance;

        internal UnitsSelection(List<Unit> units)
        {
            _units = units;
            _lastSelectedUnits = new LinkedList<Unit>();

            // Pixel threshold grows with screen DPI: at 320 DPI it is about 31.5 pixels.
            float minTouchDistance = 0.098425195f*ScreenUtils.DPI;
            _minTouchDistance = minTouchDistance;
        }

        public bool HasSelected()
        {
            return _units.Any(unit => unit.VisualController.Selected());
        }

        public void Remove(Unit unit)
        {
            // Removes from the shared list. If the location is currently dragging this unit, it
            // returns to the default state so the drag does not keep a removed unit.
            _units.Remove(unit);

            var mainStateDrag = Game.Instance.Location.GetState() as LocationState.MainStateDragUnit;
            if (mainStateDrag != null && mainStateDrag.Unit == unit)
                Game.Instance.Location.SetState(LocationState.MainStateDefault.Instance);
        }

        //возвращает один из юнитов у точки, циклически перебирая найденных
        public Unit FindCycled(Vector2 screenPosition)
        {
            //1. формируем список из юнитов, упорядоченных по близости к точке касания на экране
            List<Unit> unitsInSortedList = FindAndSortUnitsNear(screenPosition);
            if (unitsInSortedList.Count == 0)
            {
                return null;
            }

            //2. смотрим, какие из "найденных" юниты уже невыделенные 
            // выбираем первый согласно списку и отдаём его
            foreach (var unit in unitsInSortedList)
            {
                if (!_lastSelectedUnits.Contains(unit))
                    return unit;
            }

            //3. если нашли только уже выбранный юнит - берём тот юнит, который был последним в списке выбранных
            for (LinkedListNode<Unit> iterator = _lastSelectedUnits.Last; iterator != null; iterator = iterator.Previous)
            {
                if (unitsInSortedList.Contains(iterator.Value))
                    return iterator.Value;
            }

            return null;
        }

        /// <summary>
        /// Pairs a unit with its touch distance so that the list can be sorted and then stripped
        /// back to units.
        /// </summary>
        private struct UnitWithDistance
        {
            public readonly Unit unit;
            public readonly float distance;

            public UnitWithDistance(Unit unit, float distance)
            {
                this.unit = unit;
                this.distance = distance;
            }
        }

        private List<Unit> FindAndSortUnitsNear(Vector2 screenPosition)
        {
            var unitsWithDistances = new List<UnitWithDistance>();

            foreach (var unit in _units)
            {
                Transform followerTransform = unit.GetSkeletonFollower();
                Vector3 touchedPosInScreenCoord = Game.Instance.MainCamera.WorldToScreenPoint(followerTransform.position);
                float touchDistance = (screenPosition - new Vector2(touchedPosInScreenCoord.x, touchedPosInScreenCoord.y)).magnitude;
                if (Main.Instance != null && Main.Instance.Session.Tutorial != null && Main.Instance.Session.Tutorial.IsUnderAnyTutorial())
                    touchDistance *= 0.5f;

                if (touchDistance > _minTouchDistance)
                {
                    //расстояние больше минимального - проверяем, попадает ли касание в пределы половины роста юнита на экране
                    Vector3 unitInScreenCoordWithHalfBodySize = Game.Instance.MainCamera.WorldToScreenPoint(
                        new Vector3(followerTransform.position.x, followerTransform.position.y + UnitsHalfLogicSize, followerTransform.position.z));
                    // Half the unit's body height in screen pixels. For example, if the follower
                    // projects to y 400 and the point 0.9 above it to y 460, this is 60, so
                    // touches up to 72 pixels away are kept.
                    float unitHalfScreenSize = Mathf.Abs((unitInScreenCoordWithHalfBodySize.y - touchedPosInScreenCoord.y));

                    if (touchDistance > (unitHalfScreenSize * UnitScreenSizeAdjust))
                        continue;
                }

                if (Game.Instance.Location.RandomEventsManager.IsUnitFighting(unit))
                    continue;

                unitsWithDistances.Add(new UnitWithDistance(unit, touchDistance));
            }

            // Ascending by distance, so the nearest unit comes first.
            unitsWithDistances.Sort((a, b) => 
                a.distance - b.distance > 0 ? 1 : (a.distance == b.distance ? 0 : -1));

            var unitsInSortedList = new List<Unit>();
            for (int i = 0; i < unitsWithDistances.Count; ++i)
                unitsInSortedList.Add(unitsWithDistances[i].unit);

            return unitsInSortedList;
        }
    }
}
