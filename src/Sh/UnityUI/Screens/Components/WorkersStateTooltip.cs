/*
 * Fills a workers tooltip with two lists when it wakes. The first holds the current activities,
 * ordered by remaining time; the second holds rooms that can be upgraded now, ordered by diamond
 * cost. A list's container is hidden when that list is empty. Each entry is an instantiated
 * prefab, initialised from its activity or room and parented to its grid or content.
 * GetPossibleRooms is public and static, so it can be called without a tooltip instance.
 */
using System.Collections.Generic;
using Sh.Activities;
using Sh.Rooms;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens.Components
{
    public class WorkersStateTooltip : BaseTooltip
    {
        [SerializeField] private RectTransform _gradingRoomsContainer;
        [SerializeField] private RectTransform _possibleRoomsContainer;
        [SerializeField] private GridLayoutGroup _gradingGrid;
        [SerializeField] private GradingRoomItem _gradingPrefab;
        [SerializeField] private PossibleGradeRoomItem _possibleGradePrefab;
        [SerializeField] private RectTransform _possibleRoomsContent;
        
        protected override void Awake()
        {
            base.Awake();
            
            var entities = Game.Instance.Location.ActivityManager.GetAllActivities();
            var hasRooms = entities.Count > 0;
            _gradingRoomsContainer.gameObject.SetActive(hasRooms);
            // Ascending left time puts the activity that finishes soonest first. List.Sort is not
            // stable, so activities with equal times may appear in any order.
            entities.Sort(SortByLeftTime);
            foreach (var entity in entities)
            {
                var item = Instantiate<GradingRoomItem>(_gradingPrefab);
                item.Init(entity);
                item.transform.SetParent(_gradingGrid.transform, false);
            }
            
            var possibleRooms = GetPossibleRooms();
            possibleRooms.Sort(SortByPrice);
            _possibleRoomsContainer.gameObject.SetActive(possibleRooms.Count > 0);
            foreach (var room in possibleRooms)
            {
                var item = Instantiate<PossibleGradeRoomItem>(_possibleGradePrefab);
                item.Init(room);
                item.transform.SetParent(_possibleRoomsContent, false);
            }
        }

        /// <summary>
        /// Compares rooms by the diamonds needed to buy their upgrade price at the player's throne
        /// grade. Costs of 30 and 45 return -1, which puts the cheaper room first. The costs are
        /// recomputed on every comparison.
        /// </summary>
        private int SortByPrice(RoomBase room1, RoomBase room2)
        {
            var throneGrade = Main.Instance.Session.Owner.ThroneRoomGrade;
            var room1Diamonds =
                MoneyUtils.GetDiamondsToBuyResources(ResourcesCollection.CreateFromData(room1.Room.UpgradePrice), throneGrade);
            var room2Diamonds =
                MoneyUtils.GetDiamondsToBuyResources(ResourcesCollection.CreateFromData(room2.Room.UpgradePrice), throneGrade);

            if (room1Diamonds < room2Diamonds)
            {
                return -1;
            }

            if (room1Diamonds > room2Diamonds)
            {
                return 1;
            }

            return 0;
        }

        private int SortByLeftTime(ActivityEntity entity1, ActivityEntity entity2)
        {
            if (entity1.GetLeftTime() < entity2.GetLeftTime())
            {
                return -1;
            }
            
            if (entity1.GetLeftTime() > entity2.GetLeftTime())
            {
                return 1;
            }
            
            return 0;
        }

        /// <summary>
        /// Collects rooms that have a next grade, are not under construction and whose next grade
        /// is allowed at the current throne grade. If that grade first becomes valid at throne
        /// level 6 and the throne is at 5, the room is skipped; at 6 or above it is kept.
        /// </summary>
        public static List<RoomBase> GetPossibleRooms()
        {
            var possibleRooms = new List<RoomBase>();
            var throneRoomGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
            
            foreach (var room in Game.Instance.Location.Rooms)
            {
                var data = room.Room;
                if (DataHelper.HasNextGrade(data) == false)
                {
                    continue;
                }

                if (room.IsUnderConstruction())
                {
                    continue;
                }

                // Looks up the next grade's data: same id and stack size, one grade higher.
                var nextRoomData = DataHelper.GetRoom(data.Id, data.Grade + 1, data.StackSize);
                var firstValidThroneLevel =
                    ThroneRoomSettings.GetFirstValidThroneLevelForUpgradeRoom(nextRoomData.Id, nextRoomData.Grade);
                if (firstValidThroneLevel <= throneRoomGrade)
                {
                    possibleRooms.Add(room);
                }
            }
            
            return possibleRooms;
        }

        public override bool ShouldBeFullScreenAligned()
        {
            return true;
        }
    }
}
