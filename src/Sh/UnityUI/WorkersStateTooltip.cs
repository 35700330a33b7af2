/*
 * Fills a tooltip in Awake with two sections. The first lists current activities in a grid, sorted
 * by remaining time. The second lists upgradable rooms, sorted by the diamond cost of their
 * upgrade price. The second section's y position and the scroll area's height come from how many
 * activities are shown, and the content height grows with each room item. GetPossibleRooms is
 * static, so other code can query upgradable rooms without creating a tooltip.
 */
using System;
using System.Collections.Generic;
using Sh.Activities;
using Sh.Rooms;

using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{

public class WorkersStateTooltip : BaseTooltip
{
    [SerializeField]
    private RectTransform _gradingRoomsContainer;

    [SerializeField]
    private RectTransform _possibleRoomsContainer;

    [SerializeField]
    private GridLayoutGroup _gradingGrid;

    [SerializeField]
    private GradingRoomItem _gradingPrefab;

    [SerializeField]
    private PossibleGradeRoomItem _possibleGradePrefab;

    [SerializeField]
    private RectTransform _possibleRoomsContent;
    
    [SerializeField]
    private RectTransform _scrollRect;

    protected override void Awake()
    {
        base.Awake();

        List<ActivityEntity> entities = Game.Instance.Location.ActivityManager.GetAllActivities();

        bool hasGradingRooms = entities.Count > 0;

        // Starts 90 units below the grading container when activities exist, then drops one grid
        // cell height per activity in the loop. For example, 3 activities with 60-high cells put
        // the next section 90 + 180 = 270 below.
        float position = hasGradingRooms ? _gradingRoomsContainer.transform.position.y - 90.0f : _gradingRoomsContainer.transform.position.y;
        _gradingRoomsContainer.gameObject.SetActive(hasGradingRooms);

        entities.Sort(SortByLeftTime);

        foreach (ActivityEntity entity in entities)
        {
            GradingRoomItem item = Instantiate(_gradingPrefab);
            item.Init(entity);
            item.transform.SetParent(_gradingGrid.transform, item);
            position -= _gradingGrid.cellSize.y;
        }

        _possibleRoomsContainer.position = new Vector2(_possibleRoomsContainer.position.x, position);

        int offsetForGradingRooms = hasGradingRooms ? 100 : 0;
        // The scroll height is 540, minus 100 when the activity section shows, minus 60 per
        // activity. For example, 3 activities give 540 - 100 - 180 = 260.
        _scrollRect.sizeDelta = new Vector2(_scrollRect.sizeDelta.x, 540 - offsetForGradingRooms - entities.Count * 60);

        List<RoomBase> possibleRooms = GetPossibleRooms();
        possibleRooms.Sort(SortByPrice);
        _possibleRoomsContainer.gameObject.SetActive(possibleRooms.Count > 0);

        int contentHeight = 0;

        foreach (RoomBase entity in possibleRooms)
        {
            PossibleGradeRoomItem item = Instantiate(_possibleGradePrefab);
            item.Init(entity);
            item.transform.SetParent(_possibleRoomsContent, false);
            item.transform.localPosition = new Vector3(0.0f, -contentHeight);
            // Items stack top-down, each adding its own height, plus 10 when PriceMoreTwoItems is
            // true. For example, two 80-high items with the flag on the first put the second at
            // -90 and end the total at 170.
            contentHeight += (int) (item.transform as RectTransform).sizeDelta.y + (item.PriceMoreTwoItems() ? 10 : 0);
        }

        // Adds 70 below the stacked items, so 170 of items gives a content height of 240.
        _possibleRoomsContent.sizeDelta = new Vector2(_possibleRoomsContent.sizeDelta.x, contentHeight + 70);
    }

    /// <summary>
    /// Compares upgrade prices converted to diamonds, cheapest first. Equal costs return 0, and
    /// because List.Sort is not stable, their relative order may change.
    /// </summary>
    private int SortByPrice(RoomBase room1, RoomBase room2)
    {
        int price1 = MoneyUtils.GetDiamondsToBuyResources(ResourcesCollection.CreateFromData(room1.Room.UpgradePrice));
        int price2 = MoneyUtils.GetDiamondsToBuyResources(ResourcesCollection.CreateFromData(room2.Room.UpgradePrice));

        if (price1 < price2)
        {
            return -1;
        }

        if (price1 > price2)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Sorts by remaining time in ascending order, so the activity that ends soonest is listed
    /// first.
    /// </summary>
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
    /// A room qualifies when it has a next grade, is not under construction, and the throne room
    /// grade is at least the first throne level that allows that next grade.
    /// </summary>
    public static List<RoomBase> GetPossibleRooms()
    {
        List<RoomBase> result = new List<RoomBase>();

        int throneRoomGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
        foreach (var room in Game.Instance.Location.Rooms)
        {
            var roomSettings = room.Room;

            if (!DataHelper.HasNextGrade(roomSettings))
            {
                continue;
            }

            if (room.IsUnderConstruction())
            {
                continue;
            }

            // Looks up the settings for the same room id at the next grade with the same stack
            // size, to find which throne level unlocks it.
            var nextGradeRoom = DataHelper.GetRoom(roomSettings.Id, roomSettings.Grade + 1, roomSettings.StackSize);
            int throneLvlForUpgradeRoom = ThroneRoomSettings.GetFirstValidThroneLevelForUpgradeRoom(nextGradeRoom.Id, nextGradeRoom.Grade);

            if (throneLvlForUpgradeRoom <= throneRoomGrade)
            {
                result.Add(room);
            }
        }
        return result;
    }
}

}
