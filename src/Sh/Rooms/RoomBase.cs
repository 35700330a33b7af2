/*
 * A MonoBehaviour that holds a room's data record and id, and derives the room's size and position
 * from that record's cell counts. A cell is 2 meters wide and a room is 4 meters tall. Other room
 * features live in sibling components, which the typed getters return. Door and light props go
 * through a RoomFurniture instance, which is rebuilt whenever the stack listener callbacks fire.
 * Init must run before any geometry, grade or save method, because they all read Room. Saving
 * builds a base RoomEntry and then lets every IRoomStateHolder on the object write its own part
 * into it.
 */
using System;
using System.Collections.Generic;
using Sh.Defence;
using Sh.Location.AutoClicker;
using Sh.Rooms.Gemstomes;
using Sh.Rooms.SpellFactory;
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Rooms
{
    public class RoomBase : MonoBehaviour, IRoomStackListener
    {
        public Room Room {get; private set;}
        public int Id {get; private set;}

        /// <summary>
        /// Arsenal rooms show one grade lower, clamped at 1: grade 3 shows 2, and grade 1 still
        /// shows 1.
        /// </summary>
        public int GradeToDisplay => ShouldDisplayGradeDecreasedByOne() 
            ? Mathf.Max(1, Room.Grade - 1)
            : Room.Grade;

        public bool ShouldDisplayGradeDecreasedByOne()
        {
            return Room.Type == Room.Types.Type.ARSENAL;
        }

        /// <summary>
        /// Created in the constructor, so it exists before Start, the stack callbacks and OnDisable
        /// use it.
        /// </summary>
        private readonly RoomFurniture _furniture;

        public RoomBase()
        {
            _furniture = new RoomFurniture(this);
        }

        /// <summary>
        /// Records the starting position that the furniture later compares against to decide
        /// whether to re-batch.
        /// </summary>
        private void Start()
        {
            _furniture.Start();
        }

        public void Init(Room roomProto, int id)
        {
            Room = roomProto;
            Id = id;

            // Reuses a BoxCollider already on the object and adds one only when none exists.
            var collider = gameObject.GetComponent<BoxCollider>();

            if (collider == null)
            {
                collider = gameObject.AddComponent<BoxCollider>();
            }

            // Sized from CellSize alone, not multiplied by StackSize: CellSize 3 gives 6 x 4 x 0.1
            // meters.
            collider.size = new Vector3(roomProto.CellSize * 2, 4, 0.1f);
            // The offset puts the box's lower-left corner at the transform origin in x and y; the
            // z center equals the depth, 0.1.
            collider.center = new Vector3(collider.size.x / 2, collider.size.y / 2, collider.size.z);
        }

        /// <summary>
        /// CellSize 3 with StackSize 2 gives 6 cells, which GetWidthInMeters turns into 12 meters.
        /// </summary>
        public int GetWidthInCells()
        {
            return Room.CellSize * Room.StackSize;
        }

        public float GetWidthInMeters()
        {
            return GetWidthInCells() * 2;
        }

        /// <summary>
        /// The transform position is treated as the bottom-left corner, with a fixed height of 4.
        /// </summary>
        public Rect GetRectInMeters()
        {
            var rect = new Rect(transform.position.x, transform.position.y, GetWidthInMeters(), 4);
            return rect;
        }

        public Vector2 GetSizeInMeters()
        {
            return new Vector2(GetWidthInMeters(), 4);
        }

        /// <summary>
        /// The bounds are inclusive, so points exactly on an edge count as inside; z is ignored.
        /// </summary>
        public bool ContainsPoint(Vector3 position)
        {
            if (transform.position.y > position.y)
                return false;
            
            if (transform.position.y + 4 < position.y)
                return false;

            if (transform.position.x > position.x)
                return false;
            
            if (transform.position.x + GetWidthInMeters() < position.x)
                return false;

            return true;
        }

        public Vector3 GetCenter()
        {
            return new Vector3(transform.position.x + GetWidthInMeters() / 2, transform.position.y + 2, 0);
        }

        public RoomFurniture GetFurniture()
        {
            return _furniture;
        }

        /// <summary>
        /// Both stack callbacks only rebuild the furniture, because stacking changes the neighbours
        /// and the width that the doors and lights depend on.
        /// </summary>
        public void OnStack(List<RoomBase> stackedRooms)
        {
            _furniture.UpdateFurniture();
        }

        public void OnUnstack(RoomBase unstackedRoom, bool isSource)
        {
            _furniture.UpdateFurniture();
        }

        /// <summary>
        /// Like the other getters here, this returns null when the object has no such component.
        /// </summary>
        public WorkersContainer GetWorkers()
        {
            return GetComponent<WorkersContainer>();
        }

        public LivingRoomStateHolder GetLivingRoom()
        {
            return GetComponent<LivingRoomStateHolder>();
        }
        
        public TreasureStorage GetTreasureStorage()
        {
            return GetComponent<TreasureStorage>();
        }
        
        public RoomResourceProducer GetResourceProducer()
        {
            return GetComponent<RoomResourceProducer>();
        }

        private void OnDisable()
        {
            _furniture.Cleanup();
        }

        /// <summary>
        /// Public field invoked by DispatchRefresh; subscribers can also replace it outright by
        /// assignment.
        /// </summary>
        public System.Action RefreshRoom;

        public TrainingRoomStateHolder GetTraining()
        {
            return GetComponent<TrainingRoomStateHolder>();
        }

        public WorkshopRoomStateHolder GetWorkshop()
        {
            return GetComponent<WorkshopRoomStateHolder>();
        }
        
        public SpellFactoryRoom GetSpellFactory()
        {
            return GetComponent<SpellFactoryRoom>();
        }
        
        public SpellUpgradeFactoryRoom GetSpellUpgradeFactory()
        {
            return GetComponent<SpellUpgradeFactoryRoom>();
        }

        public IAutoClickerTarget GetAutoClickerTarget()
        {
            return GetComponent<IAutoClickerTarget>();
        }

        public BuildStateHolder GetBuildState()
        {
            return GetComponent<BuildStateHolder>();
        }

        /// <summary>
        /// A room with no BuildStateHolder counts as not under construction.
        /// </summary>
        public bool IsUnderConstruction()
        {
            var buildStateHolder = GetBuildState();
            return buildStateHolder != null && buildStateHolder.UnderConstruction();
        }

        /// <summary>
        /// True only while the first grade is being built, meaning the build type is CONSTRUCT
        /// rather than an upgrade.
        /// </summary>
        public bool IsBuildingFirstGrade()
        {
            var buildStateHolder = GetBuildState();
            return buildStateHolder != null && 
                   buildStateHolder.UnderConstruction() &&
                   buildStateHolder.GetBuildType() == RoomEntry.Types.BuildType.CONSTRUCT;
        }

        /// <summary>
        /// Needs three things: a next grade exists, the throne settings give a level below
        /// int.MaxValue for it, and no build is in progress. The next grade is looked up with the
        /// same Id and StackSize at Grade + 1.
        /// </summary>
        public bool CanGrade()
        {
            bool hasNextGrade = DataHelper.HasNextGrade(Room);
            
            int minThroneGradeRequired = int.MaxValue;
            if (hasNextGrade)
            {
                var nextRoomProto = DataHelper.GetRoom(Room.Id, this.Room.Grade + 1, this.Room.StackSize);
                minThroneGradeRequired = ThroneRoomSettings.GetFirstValidThroneLevelForUpgradeRoom(
                    nextRoomProto.Id, nextRoomProto.Grade);
            }
            
            return hasNextGrade &&
                   minThroneGradeRequired < int.MaxValue &&
                   !IsUnderConstruction();
        }

        public void DispatchRefresh()
        {
            if (RefreshRoom != null)
            {
                RefreshRoom();
            }
        }

        public RoomState GetState()
        {
            return GetComponent<RoomState>();
        }
        
        /// <summary>
        /// The same arsenal case that ShouldDisplayGradeDecreasedByOne covers, limited to grade 1.
        /// </summary>
        public bool IsBroken()
        {
            return Room.Type == Room.Types.Type.ARSENAL && Room.Grade == 1;
        }

        /// <summary>
        /// Expects a RoomState on the same object for CreationTime. The world position is converted
        /// to logical coordinates, and build data is saved only while construction is ongoing;
        /// otherwise it is null.
        /// </summary>
        private RoomEntry RoomToSerializeBase()
        {
            var state = GetComponent<RoomState>();
            var buildState = GetBuildState();
            
            var entry = new RoomEntry(
                Id, 
                Room.Id, 
                Room.StackSize, 
                Room.Grade,
                LocationUtils.GetLogicalX(transform.position.x), 
                LocationUtils.GetLogicalY(transform.position.y),
                state.CreationTime,
                buildState == null || !buildState.UnderConstruction() ? null : buildState.Save());

            return entry;
        }

        public RoomEntry ToProtobuf()
        {
            var entry = RoomToSerializeBase();

            // Each state holder adds its own data to the shared entry in the order GetComponents
            // returns them.
            var roomStateHolders = GetComponents<IRoomStateHolder>();
            foreach (var stateHolder in roomStateHolders)
            {
                stateHolder.Save(entry);
            }

            return entry;
        }
    }
}
