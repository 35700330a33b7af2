/*
 * Keeps rooms in floors, each held in an array sorted by x, and finds walking paths between world
 * points as lists of waypoints. Floors come from a room's y in 4-unit bands, and a shift offset
 * lets negative floors live in the same array. AddRoom and RemoveRoom clear the cached elevator
 * adjacency and fire OnChanged. GetPath rebuilds that cache when it is missing, then either walks
 * along one contiguous run of rooms or runs a shortest-distance search over elevators. It turns
 * the resulting room chain into points using each room's stored waypoint paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms;
using static Sh.Settings.Room;
using Sh.Utils.Log;
using Sh.Waypoints;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh {
    public class LocationGraph {
        public delegate void Changed();

        /// <summary>
        /// Offset added to a floor index to get its slot in floors, so floor -floorShift is stored
        /// at slot 0. It only grows, in AddRoom.
        /// </summary>
        private int floorShift;
        /// <summary>
        /// Cached undirected elevator adjacency keyed by room. Null means stale; GetPath rebuilds
        /// it on demand.
        /// </summary>
        private Dictionary<RoomBase, HashSet<RoomBase>> staircaseToChildren;
        /// <summary>
        /// Slots may be null for floors that never received a room. Code that walks this array
        /// skips nulls.
        /// </summary>
        private Floor[] floors = new Floor[0];

        public LocationGraph() { }

        public Changed OnChanged { get; set; }

        private int GetFloorIndex(float y) {
            // Truncates toward zero, so negatives need the decrement below. For example, y = 4
            // gives 4.2 / 4 = 1.05, which is floor 1. y = -4 gives (int)(-0.95) = 0, then -1.
            int i = (int) ((y + 0.2f) / 4);
            if (y < 0)
                --i;
            return i;
        }

        private Floor GetFloor(float y) {
            var i = GetFloorIndex(y);
            // Out-of-range floors give null rather than throwing, so callers can probe above or
            // below the built area.
            if (i + floorShift < 0 || i + floorShift >= floors.Length)
                return null;
            return floors[i + floorShift];
        }

        /// <summary>
        /// The function finds out if a room has a neighbour room to the left.
        /// </summary>
        public bool HasRoomLeftOf(RoomBase room) {
            // The +0.2 lifts the sample point above the room's base, so a room standing exactly on
            // a band boundary resolves to its own floor.
            var floor = GetFloor(room.transform.position.y + 0.2f);
            if (floor == null)
                return false;
            var index = floor.GetRoomIndex(room);
            // Index 0 has no left neighbour. -1 means the room is not registered on that floor.
            if (index == 0 || index == -1)
                return false;
            var leftRoom = floor[index - 1];
            if (leftRoom == null)
                return false;
            // Because the floor is sorted by x, the left neighbour is the previous entry. It
            // counts as adjacent when its right edge plus 0.1 tolerance passes this room's x. For
            // example, a neighbour at x = 0 with width 4 touches a room at x = 4.05, since 4.1 >
            // 4.05.
            return leftRoom.transform.position.x + leftRoom.GetWidthInMeters() + 0.1f > room.transform.position.x;
        }

        public bool HasRoomRightOf(RoomBase room) {
            var floor = GetFloor(room.transform.position.y + 0.2f);
            if (floor == null)
                return false;
            var index = floor.GetRoomIndex(room);
            // Mirror of HasRoomLeftOf. The last index has no right neighbour.
            if (index == floor.Count - 1 || index == -1)
                return false;
            var rightRoom = floor[index + 1];
            // Adjacent when the next room starts before this room's right edge plus 0.1.
            return rightRoom.transform.position.x < room.transform.position.x + room.GetWidthInMeters() + 0.1f;
        }

        public void AddRoom(RoomBase room) {
            // Any room change can add or cut elevator links, so the cache is dropped before the
            // floors change.
            staircaseToChildren = null; // Graph became invalid.
            var i = GetFloorIndex(room.transform.position.y);
            // A floor below the lowest stored one needs slots prepended. For example, with
            // floorShift 0, two slots and i = -2: newFloorsCount is 2, the array grows to 4, the
            // old slots move to 2..3, slots 0..1 are cleared and floorShift becomes 2.
            if (i < 0 && floorShift < -i) {
                int newFloorsCount = -floorShift - i;
                Array.Resize(ref floors, floors.Length + newFloorsCount);
                // Array.Copy handles the overlapping source and target, so shifting in place keeps
                // existing floors intact.
                Array.Copy(floors, 0, floors, newFloorsCount, floors.Length - newFloorsCount);
                for (int j = 0; j < newFloorsCount; ++j)
                    floors[j] = null;
                floorShift = -i;
            } else if (floors.Length <= i + floorShift)
                Array.Resize(ref floors, i + floorShift + 1);
            var floor = floors[i + floorShift];
            if (floor == null) {
                floor = new Floor();
                floors[i + floorShift] = floor;
            }
            floor.AddRoom(room);
            if (OnChanged != null)
                OnChanged();
        }

        /// <summary>
        /// Links each elevator to the elevator directly above and below it. It also links to the
        /// nearest elevator reachable to the left and right through rooms that touch edge to edge.
        /// Every link is stored in both directions.
        /// </summary>
        private void RebuildStaircaseGraph() {
            if (staircaseToChildren != null) {
                Logger.Error("It's wrong to rebuild staircase graph when it's not null");
                return;
            }
            staircaseToChildren = new Dictionary<RoomBase, HashSet<RoomBase>>();
            foreach (var floor in floors) {
                if (floor == null)
                    continue;
                for (int i = 0; i < floor.Count; ++i) {
                    var room = floor[i];
                    if (room.Room.Type != Types.Type.ELEVATOR)
                        continue;
                    var children = new List<RoomBase>();
                    // The +0.2 x offset samples just inside the room's left edge. With a room at y
                    // = 0, the point y = 6 lands in band 1 after GetRoom's and GetFloorIndex's
                    // offsets: (6 + 0.2 + 0.2) / 4 = 1.6.
                    var topFloor = GetRoom(room.transform.position + new Vector3(0.2f, 6));
                    if (topFloor != null && topFloor.Room.Type == Types.Type.ELEVATOR)
                        children.Add(topFloor);
                    // y - 2 lands one band down. From y = 0, -2 + 0.2 + 0.2 = -1.6 divides to
                    // (int)(-0.4) = 0, then the negative correction gives -1.
                    var bottomFloor = GetRoom(room.transform.position + new Vector3(0.2f, -2));
                    if (bottomFloor != null && bottomFloor.Room.Type == Types.Type.ELEVATOR)
                        children.Add(bottomFloor);
                    var left = floor.GetStaircaseLeftOf(i);
                    if (left != null)
                        children.Add(left);
                    var right = floor.GetStaircaseRightOf(i);
                    if (right != null)
                        children.Add(right);
                    if (children.Count == 0)
                        continue;
                    foreach (var c in children) {
                        AddChildToGraph(room, c);
                        AddChildToGraph(c, room);
                    }
                }
            }
        }

        /// <summary>
        /// Get-or-create of the neighbour set. Because it is a HashSet, the same link found from
        /// both ends is stored once.
        /// </summary>
        private void AddChildToGraph(RoomBase parent, RoomBase child) {
            HashSet<RoomBase> result;
            if (staircaseToChildren.ContainsKey(parent))
                result = staircaseToChildren[parent];
            else {
                result = new HashSet<RoomBase>();
                staircaseToChildren[parent] = result;
            }
            result.Add(child);
        }

        public bool ContainsRoom(RoomBase room) {
            return floors.Any(floor => floor != null && floor.Contains(room));
        }

        public void RemoveRoom(RoomBase room) {
            staircaseToChildren = null; // Graph became invalid.
            // Same +0.2 lookup offset that HasRoomLeftOf and GetRoom use.
            var floor = GetFloor(room.transform.position.y + 0.2f);
            if (floor == null) {
                Logger.Error("Cannot find floor for removing room.");
                return;
            }
            floor.RemoveRoom(room);
            if (OnChanged != null)
                OnChanged();
        }

        /// <summary>
        /// Null when the point's floor does not exist or x falls in a gap between rooms.
        /// </summary>
        public RoomBase GetRoom(Vector3 point) {
            Floor floor = GetFloor(point.y + 0.2f);
            return floor == null ? null : floor.GetRoom(point.x);
        }

        /// <summary>
        /// Builds a new graph by re-adding the same room references. The copy starts with no
        /// elevator cache and no OnChanged handler, so these AddRoom calls notify nobody.
        /// </summary>
        public LocationGraph Clone() {
            var result = new LocationGraph();
            foreach (var floor in floors) {
                if (floor == null)
                    continue;
                foreach (RoomBase room in floor)
                    result.AddRoom(room);
            }
            return result;
        }

        /// <summary>
        /// Builds the start leg from a position inside a room. If z is within 0.9..1.72 and y is
        /// within 0.05 of the room's base + 0.2, the position itself is the whole leg. Otherwise it
        /// finds the nearest point on the room's stored paths in room-local coordinates and
        /// reverses that path. It keeps the part from the nearest point, converts it to world space
        /// and sets the last point's z to 1.
        /// </summary>
        private Waypoints.Path GetNearestInvertedWaypoints(Vector3 fromPos, RoomBase from) {
            if (fromPos.z >= 0.9f && fromPos.z <= 1.72f)
                if (Mathf.Abs(fromPos.y - (from.transform.position.y + 0.2f)) <= 0.05f)
                    return new Waypoints.Path() {
                        points = new[] {new Point(fromPos)}
                    };
            var paths = Main.Instance.PathsContainer.GetForRoom(from);
            var closestPair = paths.GetClosestPathAndIndex(fromPos - from.transform.position);
            if (closestPair.Key == null)
                return null;
            // Mirrors the index into the reversed path. With 5 points and closest index 1, the
            // reversed index is 3.
            int index = closestPair.Key.points.Length - 1 - closestPair.Value;
            var closestPath = closestPair.Key.Reversed().Subpath(index);
            paths.ShiftPath(closestPath, from.transform.position);
            closestPath.Last().position.z = 1;
            return closestPath;
        }

        private Waypoints.Path GetPathOnSameFloor(
            Vector3 fromPos,
            RoomBase from,
            Vector3 toPos,
            RoomBase to) {
            var result = GetNearestInvertedWaypoints(fromPos, from);
            if (result == null)
                return null;
            // Centre of the destination room at floor height, z = 1.
            var toBackdoor = new Vector3(to.transform.position.x + to.GetWidthInMeters() / 2f,
                to.transform.position.y + 0.2f, 1);
            var toWaypoint = toBackdoor;
            // Stops at the edge facing the start instead of the centre. For a room at x = 10 with
            // width 4, the centre is 12; a start at x = 20 gives a waypoint at x = 14.
            toWaypoint.x = fromPos.x > toBackdoor.x
                ? toBackdoor.x + to.GetWidthInMeters() / 2f
                : toBackdoor.x - to.GetWidthInMeters() / 2f;
            result.Add(new Point(toWaypoint));
            return result;
        }

        /// <summary>
        /// Get path from specific coordinates. 
        /// Y position must correspond floor of the start room and floor of the end room.
        /// X position must correspond horizontal part of the start room and horizontal part of the end room.
        /// </summary>
        public Waypoints.Path GetPath(Vector3 fromPos, Vector3 toPos) {
            // Any AddRoom or RemoveRoom since the last search cleared the cache.
            if (staircaseToChildren == null) // Means that graph was modified.
                RebuildStaircaseGraph();
            var from = GetRoom(fromPos);
            // A point outside every room falls back to the first room of floor 0 (slot floorShift)
            // when that floor exists.
            if (from == null && floorShift < floors.Length && floors[floorShift] != null && floors[floorShift].Count > 0)
                from = floors[floorShift][0];
            if (from == null) {
                Logger.Error("Cannot find start room.");
                return null;
            }
            var to = GetRoom(toPos);
            if (to == null && floorShift < floors.Length && floors[floorShift] != null && floors[floorShift].Count > 0)
                to = floors[floorShift][0];
            if (to == null) {
                Logger.Error("Cannot find end room.");
                return null;
            }
            // Same room: one point at its centre, at floor height and z = 1.
            if (from == to) {
                return new Waypoints.Path {
                    points = new[] {
                        new Point(from.transform.position + new Vector3(from.GetWidthInMeters() / 2f, 0.2f, 1))
                    }
                };
            }
            Floor startFloor = GetFloor(from.transform.position.y),
                endFloor = GetFloor(to.transform.position.y);
            int startIndex = startFloor.GetRoomIndex(from),
                endIndex = endFloor.GetRoomIndex(to);
            // Same floor and every room in between touches edge to edge, so no elevator is needed.
            if (startFloor == endFloor && startFloor.IsReachable(startIndex, endIndex))
                return GetPathOnSameFloor(fromPos, from, toPos, to);

            RoomBase endFloorLeftStaircase = endFloor.GetStaircaseLeftOf(endIndex);
            RoomBase endFloorRightStaircase = endFloor.GetStaircaseRightOf(endIndex);

            // Every discovered room maps to its node. notProcessed is the frontier of a
            // Dijkstra-style search, ordered by distance between room centres.
            var nodes = new Dictionary<RoomBase, PathNode>();
            var notProcessed = new List<PathNode>();

            var startNode = new PathNode(from, 0, null);
            nodes[startNode.current] = startNode;
            // A start elevator is expanded directly. Otherwise the search is seeded with the
            // nearest elevators left and right on the start floor, each with its centre distance
            // from the start room.
            if (from.Room.Type == Types.Type.ELEVATOR)
                notProcessed.Add(startNode);
            else {
                RoomBase startFloorLeftStaircase = startFloor.GetStaircaseLeftOf(startIndex);
                if (startFloorLeftStaircase != null) {
                    var leftNode = new PathNode(startFloorLeftStaircase,
                        (from.GetCenter() - startFloorLeftStaircase.GetCenter()).magnitude, startNode);
                    notProcessed.Add(leftNode);
                    nodes[leftNode.current] = leftNode;
                }
                RoomBase startFloorRightStaircase = startFloor.GetStaircaseRightOf(startIndex);
                if (startFloorRightStaircase != null) {
                    var rightNode = new PathNode(startFloorRightStaircase,
                        (from.GetCenter() - startFloorRightStaircase.GetCenter()).magnitude, startNode);
                    notProcessed.Add(rightNode);
                    nodes[rightNode.current] = rightNode;
                }
            }
            
            if (endFloorLeftStaircase == null && to.Room.Type == Types.Type.ELEVATOR)
                endFloorLeftStaircase = to; // For destination elevators, we perform left check first
            
            // Target elevators get nodes at float.MaxValue with no parent but are never queued.
            // They can only be improved by relaxation and are never expanded.
            if (endFloorLeftStaircase != null) {
                var node = new PathNode(endFloorLeftStaircase, float.MaxValue, null);
                nodes[node.current] = node;
            }
            if (endFloorRightStaircase != null) {
                var node = new PathNode(endFloorRightStaircase, float.MaxValue, null);
                nodes[node.current] = node;
            }

            var processed = new HashSet<RoomBase> {from};

            while (notProcessed.Count != 0) {
                // Re-sorting each round puts the smallest distance first.
                notProcessed.Sort(delegate(PathNode x, PathNode y) {
                    if (x.distance == y.distance)
                        return 0;
                    return x.distance > y.distance ? 1 : -1;
                });
                var next = notProcessed[0];
                notProcessed.RemoveAt(0);
                processed.Add(next.current);
                if (!staircaseToChildren.ContainsKey(next.current))
                    continue;
                foreach (RoomBase child in staircaseToChildren[next.current]) {
                    if (processed.Contains(child))
                        continue;
                    // Known node, including a target: keep the shorter route and point its parent
                    // at the room being expanded.
                    if (nodes.ContainsKey(child)) {
                        PathNode childNode = nodes[child];
                        float distance = next.distance + (next.current.GetCenter() - child.GetCenter()).magnitude;
                        if (childNode.distance > distance) {
                            childNode.distance = distance;
                            childNode.parent = next;
                        }
                    } else if (child != endFloorLeftStaircase && child != endFloorRightStaircase) {
                        var childNode =
                            new PathNode(child, next.distance + (next.current.GetCenter() - child.GetCenter()).magnitude,
                                next);
                        notProcessed.Add(childNode);
                        nodes[childNode.current] = childNode;
                    }
                }
            }
            PathNode min = null; /* left or right staircase node at end floor with minimal path */
            /* Case when left or right staircase node at end floor is unreachable */
            if (endFloorLeftStaircase != null && nodes.ContainsKey(endFloorLeftStaircase) &&
                endFloorRightStaircase != null && nodes.ContainsKey(endFloorRightStaircase))
                min = nodes[endFloorLeftStaircase].distance > nodes[endFloorRightStaircase].distance
                    ? nodes[endFloorRightStaircase]
                    : nodes[endFloorLeftStaircase];
            else if (endFloorRightStaircase != null && nodes.ContainsKey(endFloorRightStaircase))
                min = nodes[endFloorRightStaircase];
            else if (endFloorLeftStaircase != null && nodes.ContainsKey(endFloorLeftStaircase))
                min = nodes[endFloorLeftStaircase];
            // A parent of null means the target was never relaxed and is still at float.MaxValue.
            if (min == null || min.parent == null) // Probably, no way could be built.
                return null;

            // Built from destination back to start: to, the chosen target, then each parent up to
            // the start node. The loop below reads the list backwards, from start to destination.
            var pathPoints = new List<RoomBase>();
            pathPoints.Add(to);
            pathPoints.Add(min.current);
            for (PathNode node = min; node.parent != null; node = node.parent)
                pathPoints.Add(node.parent.current);
            var points = new List<Point>();
            for (int i = pathPoints.Count - 1; i >= 0; --i) {
                RoomBase current = pathPoints[i];
                // A non-elevator start uses its stored-path leg. If no path point is found, it
                // falls back to the room centre at floor height.
                if (current == from && current.Room.Type != Types.Type.ELEVATOR) {
                    var nearestPath = GetNearestInvertedWaypoints(fromPos, from);
                    if (nearestPath == null) {
                        float fromBackDoorX = current.transform.position.x + current.GetWidthInMeters() / 2f;
                        float fromBackDoorY = current.transform.position.y + 0.2f;
                        points.Add(new Point(new Vector3(fromBackDoorX, fromBackDoorY, 1)));
                    } else
                        points.AddRange(nearestPath.points);
                } else if (current == to && points.Count > 0 && current.Room.Type != Types.Type.ELEVATOR) {
                    var toBackdoor = new Vector3(current.transform.position.x + current.GetWidthInMeters() / 2f,
                        current.transform.position.y + 0.2f, 1);
                    var toWaypoint = toBackdoor;
                    toWaypoint.x = points.Last().position.x > toBackdoor.x
                        ? toBackdoor.x + current.GetWidthInMeters() / 2f
                        : toBackdoor.x - current.GetWidthInMeters() / 2f;
                    points.Add(new Point(toWaypoint));
                } else if (i != 0 && current.Room.Type == Types.Type.ELEVATOR) {
                    RoomBase next = i + 1 > pathPoints.Count - 1 ? null : pathPoints[i + 1];
                    RoomBase prev = pathPoints[i - 1];
                    if (prev.transform.position.y != current.transform.position.y) {
                        // Arriving horizontally but leaving vertically adds the centre point
                        // before the vertical segment.
                        if (next != null && next.transform.position.y == current.transform.position.y) {
                            float currentBackDoorX = current.transform.position.x + current.GetWidthInMeters() / 2f;
                            float currentBackDoorY = current.transform.position.y + 0.2f;
                            points.Add(new Point(new Vector3(currentBackDoorX, currentBackDoorY, 1)));
                        }
                    }
                    // The next room is higher, so stored path 2 is used when the room has at least
                    // four paths, otherwise path 0. Moving to a lower room uses 3 or 1, and
                    // staying level uses the centre point.
                    if (prev.transform.position.y > current.transform.position.y) {
                        var paths = Main.Instance.PathsContainer.GetForRoom(current);
                        points.AddRange(paths[paths.Count >= 4 ? 2 : 0].Clone().Shift(current.transform.position));
                    } else if (prev.transform.position.y < current.transform.position.y) {
                        var paths = Main.Instance.PathsContainer.GetForRoom(current);
                        points.AddRange(paths[paths.Count >= 4 ? 3 : 1].Clone().Shift(current.transform.position));
                    } else {
                        float currentBackDoorX = current.transform.position.x + current.GetWidthInMeters() / 2f;
                        float currentBackDoorY = current.transform.position.y + 0.2f;
                        points.Add(new Point(new Vector3(currentBackDoorX, currentBackDoorY, 1)));
                    }
                } else {
                    float currentBackDoorX = current.transform.position.x + current.GetWidthInMeters() / 2f;
                    float currentBackDoorY = current.transform.position.y + 0.2f;
                    points.Add(new Point(new Vector3(currentBackDoorX, currentBackDoorY, 1)));
                }
            }
            var resultPath = new Waypoints.Path();
            resultPath.points = points.ToArray();
            // Clears the animation on every interior point; the first and last points keep theirs.
            for (int i = 1; i < resultPath.points.Length - 1; ++i)
                resultPath.points[i].SetAnimation(null);
            return resultPath;
        }

        /// <summary>
        /// Search record: accumulated centre-to-centre distance and a back-pointer used to rebuild
        /// the chain.
        /// </summary>
        private class PathNode {
            public readonly RoomBase current;
            public float distance;
            public PathNode parent;

            public PathNode(RoomBase current, float distance, PathNode parent) {
                this.current = current;
                this.distance = distance;
                this.parent = parent;
            }
        }

        /// <summary>
        /// Rooms of one floor, sorted by x ascending after every AddRoom. The binary search and the
        /// neighbour scans rely on that order.
        /// </summary>
        private class Floor : IEnumerable<RoomBase> {
            private RoomBase[] rooms = new RoomBase[0];

            public IEnumerator<RoomBase> GetEnumerator() {
                return ((IEnumerable<RoomBase>) rooms).GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator() {
                return rooms.GetEnumerator();
            }

            public RoomBase this[int index] {
                get { return rooms[index]; }
            }

            public int Count {
                get { return rooms.Length; }
            }

            private static RoomBase BinarySearch(RoomBase[] inputArray, float x) {
                return BinarySearchInternal(inputArray, x, 0, inputArray.Length - 1);
            }

            /// <summary>
            /// Returns the room whose span [x, x + width] contains x, or null for a gap. With rooms
            /// at 0 (width 4) and 6 (width 2), x = 7 returns the second room and x = 5 returns
            /// null.
            /// </summary>
            private static RoomBase BinarySearchInternal(RoomBase[] inputArray, float x, int min, int max) {
                if (min > max)
                    return null;
                var mid = (min + max) / 2;
                if (x < inputArray[mid].transform.position.x)
                    return BinarySearchInternal(inputArray, x, min, mid - 1);
                if (x > inputArray[mid].transform.position.x + inputArray[mid].GetWidthInMeters())
                    return BinarySearchInternal(inputArray, x, mid + 1, max);
                return inputArray[mid];
            }

            /// <summary>
            /// Linear search by reference identity. Returns -1 when the room is absent.
            /// </summary>
            public int GetRoomIndex(RoomBase room) {
                for (int i = 0; i < rooms.Length; ++i)
                    if (rooms[i] == room)
                        return i;
                return -1;
            }

            /// <summary>
            /// Check if from room and to room are adjacent.
            /// </summary>
            public bool IsReachable(int from, int to) {
                if (from > to) {
                    var tmp = from;
                    from = to;
                    to = tmp;
                }
                for (int i = from; i < to; ++i)
                    if (rooms[i].transform.position.x + rooms[i].GetWidthInMeters() !=
                        rooms[i + 1].transform.position.x)
                        return false;
                return true;
            }

            /// <summary>
            /// Gets nearest elevator located on the left of the room with the specified index
            /// or null if such elevator doesn't exist.
            /// </summary>
            public RoomBase GetStaircaseLeftOf(int index) {
                float leftX = rooms[index].transform.position.x;
                for (int i = index - 1; i >= 0; --i) {
                    var room = rooms[i];
                    if (room.transform.position.x + room.GetWidthInMeters() != leftX)
                        break;
                    if (room.Room.Type == Types.Type.ELEVATOR)
                        return room;
                    leftX = room.transform.position.x;
                }
                return null;
            }

            /// <summary>
            /// Gets nearest elevator located on the right of the room with the specified index
            /// or null if such elevator doesn't exist.
            /// </summary>
            public RoomBase GetStaircaseRightOf(int index) {
                float rightX = rooms[index].transform.position.x;
                float width = rooms[index].GetWidthInMeters();
                for (int i = index + 1; i < rooms.Length; ++i) {
                    var room = rooms[i];
                    if (room.transform.position.x != rightX + width)
                        break;
                    if (room.Room.Type == Types.Type.ELEVATOR)
                        return room;
                    rightX = room.transform.position.x;
                    width = room.GetWidthInMeters();
                }
                return null;
            }

            public RoomBase GetRoom(float x) {
                return rooms == null || rooms.Length == 0 ? null : BinarySearch(rooms, x);
            }

            /// <summary>
            /// Appends then re-sorts the whole array by x. Rooms with equal x compare as equal, so
            /// their relative order is not fixed.
            /// </summary>
            public void AddRoom(RoomBase room) {
                Array.Resize(ref rooms, rooms.Length + 1);
                rooms[rooms.Length - 1] = room;
                Array.Sort(rooms, delegate(RoomBase x, RoomBase y) {
                    if (x.gameObject.transform.position.x == y.gameObject.transform.position.x)
                        return 0;
                    return x.gameObject.transform.position.x > y.gameObject.transform.position.x ? 1 : -1;
                });
            }

            /// <summary>
            /// Logs and changes nothing if the room is absent. Otherwise it shifts the tail left
            /// over the removed slot and shrinks the array by one.
            /// </summary>
            public void RemoveRoom(RoomBase room) {
                int index = Array.FindIndex(rooms, item => item == room);
                if (index == -1) {
                    Logger.Error("Cannot find room on the floor.");
                    return;
                }
                if (index != rooms.Length - 1)
                    Array.Copy(rooms, index + 1, rooms, index, rooms.Length - index - 1);
                Array.Resize(ref rooms, rooms.Length - 1);
            }
        }
    }
}
