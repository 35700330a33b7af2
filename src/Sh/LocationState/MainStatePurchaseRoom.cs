/*
 * Lets the player pick where to build a room bought from the shop. OnEnter makes one selector
 * object for each free placement, stackable spots first and then by distance. It also makes one
 * for each existing room the new room could stack with. OnLocationClick hit-tests clicks against
 * those selectors, and StartBuildRoom runs the purchase checks, buys the room at the chosen spot,
 * tells the shop and switches state. Room width is CellSize*StackSize*2 and height is 4, both
 * taken from RoomProto. OnExit destroys the selectors and removes the cancel button.
 */
using Sh.Checkers;
using Sh.Rooms;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.LocationObjectsElements;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Sh.LocationState
{
    class MainStatePurchaseRoom : MainStateBase
    {
        private readonly RoomGoodEntity _shopGood;
        /// <summary>
        /// Order decides which selector wins a hit test: free placements first, then stackable
        /// rooms.
        /// </summary>
        private List<GameObject> _selectors;

        /// <summary>
        /// Set by OnLocationClick and read by StartBuildRoom, including when it is run again as a
        /// checker callback.
        /// </summary>
        private GameObject _currentSelector;

        public MainStatePurchaseRoom(RoomGoodEntity shopGood)
        {
            _shopGood = shopGood;
        }

        private Room RoomProto { get { return _shopGood.GetRoom(); } }

        private GameObject FindSelectorForPosition(Vector3 position)
        {
            // The hit box starts at the selector's bottom-left corner. It is 2 cells wide per
            // StackSize unit, and 4 high. For example, CellSize 3 and StackSize 1 give a box 6 by 4. The
            // first match in _selectors wins, so list order decides overlaps.
            var allowedHeightForRoomSelector = 4f;
            foreach (var selector in _selectors)
            {
                var pos = GetSelectorPosition(selector);
                // Selectors that the touch handler currently blocks are skipped even when the
                // point is inside them.
                if (pos.x > position.x || pos.y > position.y || pos.x + RoomProto.CellSize * RoomProto.StackSize * 2 < position.x ||
                    pos.y + allowedHeightForRoomSelector < position.y || !Game.Instance.TouchHandler.IsInputAllowed(selector))
                    continue;
                return selector;
            }
            return null;
        }

        /// <summary>
        /// Selectors sit at their world centre. Removing half the width and 2 (half the height of
        /// 4) gives the bottom-left corner. Example: CellSize 3, StackSize 1, width 6, centre
        /// (10,5) gives (7,3).
        /// </summary>
        private Vector3 GetSelectorPosition(GameObject selector)
        {
            var cellSize = RoomProto.CellSize;
            var roomSize = cellSize * RoomProto.StackSize * 2f;
            var correction = new Vector3(roomSize / 2f, 2);
            return selector.transform.position - correction;
        }

        public override void OnLocationClick(Vector2 screenPosition)
        {
            // A click point that falls on an existing room returns without building.
            if (Game.Instance.Location.Rooms.GetInScreenPosition(screenPosition) != null)
                return;
            _currentSelector = FindSelectorForPosition(Game.Instance.ScreenToRoomCoordinate(screenPosition));
            if (_currentSelector == null)
                return;

            StartBuildRoom();
        }

        private void StartBuildRoom()
        {
            Main.Instance.Audio.PlaySound(Sh.Audio.SoundIds.Click, 1f);
            var checker = _shopGood.CreateCheckerForBuildRoom();
            // StartBuildRoom itself is passed as the callback. If it is called, it runs again from
            // the start, sound and checks included.
            if (!ComplexChecker.CheckAndShowDialog(checker, StartBuildRoom))
                return;

            var newRoom = Game.Instance.Location.Rooms.PurchaseNewRoom(RoomProto, GetSelectorPosition(_currentSelector), _shopGood);
            _shopGood.GetShop().PurchaseCompleted(_shopGood);

            // During any tutorial the flow returns to the default state instead of selecting the
            // new room.
            Game.Instance.Location.SetState(Main.Instance.Session.Tutorial.IsUnderAnyTutorial()
                ? (MainStateBase)MainStateDefault.Instance
                : MainStateSelectedRoom.Create(newRoom));
        }

        private Vector3 GetRoomHalfSize()
        {
            return new Vector3(RoomProto.CellSize * RoomProto.StackSize * 2, 4) * 0.5f;
        }

        /// <summary>
        /// Positions that stack with an existing room come first. Ties are ordered by the squared
        /// distance of the room's centre from the origin. Example: half size (3,2), corner (0,0)
        /// gives 13 and corner (6,0) gives 85, so (0,0) comes first.
        /// </summary>
        private int AvailableRoomPlaceholdersComparator(Vector3 lhs, Vector3 rhs)
        {
            bool lhsCanStack = Game.Instance.Location.Rooms.CanStackRoomToBuyWithExistingRoom(RoomProto, lhs);
            bool rhsCanStack = Game.Instance.Location.Rooms.CanStackRoomToBuyWithExistingRoom(RoomProto, rhs);
            if (lhsCanStack && !rhsCanStack)
                return -1;
            else if (!lhsCanStack && rhsCanStack)
                return 1;
            else
            {
                var halfSize = GetRoomHalfSize();
                return Math.Sign((lhs + halfSize).sqrMagnitude - (rhs + halfSize).sqrMagnitude);
            }
        }

        public override void OnEnter()
        {
            Game.Instance.GetMainScreen().EnableButton(ButtonType.CancelRoomPurchase,
                new List<Action>() { OnCancelPurchase });

            _selectors = new List<GameObject>();

            var availablePlaceholders = Game.Instance.Location.Rooms.GetPositionsForNewRoom(RoomProto);
            availablePlaceholders.Sort(AvailableRoomPlaceholdersComparator);

            // z of -0.01 sets the selector slightly in front of z 0.
            var roomSize = new Vector3(RoomProto.CellSize * RoomProto.StackSize * 2, 4);
            for (int i = 0; i < availablePlaceholders.Count; ++i)
            {
                var uiRoomHolder = Main.Instance.GuiFactory.CreateAnchoredUiObject<RoomPlaceHolderGraphicsHolder>();
                uiRoomHolder.GetComponent().InitAsBuild();
                uiRoomHolder.GetComponent().gameObject.name = $"RoomPlaceholder_{i}";
                var position = availablePlaceholders[i];
                var worldCenter = new Vector3(position.x + roomSize.x / 2,
                    position.y + roomSize.y / 2, -0.01f);
                uiRoomHolder.GetAnchoredUiObject().Init(Main.Instance.transform, worldCenter, roomSize);
                _selectors.Add(uiRoomHolder.GetComponent().gameObject);
            }

            // Existing rooms that could stack with the new one get their own selector, sized to
            // that room. roomSize is overwritten for each one.
            var possibleRooms = Game.Instance.Location.Rooms.GetRoomsStackAfterPurchase(RoomProto);
            foreach (var room in possibleRooms)
            {
                var uiRoomHolder = Main.Instance.GuiFactory.CreateAnchoredUiObject<RoomPlaceHolderGraphicsHolder>();
                uiRoomHolder.GetComponent().RectTransform.SetAsLastSibling();
                uiRoomHolder.FitInRoom(UIUtils.LocationUICanvas, room);

                var position = room.transform.position;
                roomSize = (Vector3)room.GetSizeInMeters();
                var worldCenter = new Vector3(position.x + roomSize.x / 2,
                    position.y + roomSize.y / 2, -0.01f);
                uiRoomHolder.GetAnchoredUiObject().Init(Main.Instance.transform, worldCenter, roomSize);
                // Coordinates are cut to int before comparing. leftStack is true when a free spot
                // starts at this room's right edge on the same row. rightStack is true when one
                // starts one room width to its left.
                uiRoomHolder.GetComponent().InitAsStackable(leftStack: availablePlaceholders.Any(item => (int)item.x == (int)(position.x + room.GetWidthInMeters()) && (int)item.y == (int)position.y),
                                                      rightStack: availablePlaceholders.Any(item => (int)item.x == (int)(position.x - roomSize.x) && (int)item.y == (int)position.y));
                _selectors.Add(uiRoomHolder.GetComponent().gameObject);
            }
        }

        private void OnCancelPurchase()
        {
            Game.Instance.Location.SetState(MainStateDefault.Instance); 
        }

        public override void OnExit()
        {
            Game.Instance.GetMainScreen().DisableButton(ButtonType.CancelRoomPurchase);
            // Every selector made in OnEnter is destroyed, so OnEnter must have run before OnExit.
            foreach (var selector in _selectors)
                UnityEngine.Object.Destroy(selector);
            _selectors.Clear();
        }
        public override bool SwitchToMainStateDefaultOnApplicationPause { get { return true; } }

        protected override bool HasMainButtons()
        {
            return false;
        }

        protected override bool SwitchToEditorAllowed()
        {
            return false;
        }

        public override bool TryForceExitOnShowWindow()
        {
            Game.Instance.Location.SetState(MainStateDefault.Instance);
            return true;
        }
    }
}
