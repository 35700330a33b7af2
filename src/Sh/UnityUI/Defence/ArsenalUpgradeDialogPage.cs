/*
 * Fills one page of the arsenal upgrade dialog, where the serialized _type picks one of four
 * layouts: repair or upgrade, each available or not. Every page except repair-not-available
 * compares the room with its next grade (same id and stack size, grade + 1) and spawns a tooltip
 * icon for each defence subtype the next grade adds. Upgrade pages also show the current and next
 * type counts on a bar sized by the max-grade count. Both not-available pages show the restriction
 * message for upgrading the room. Init stores the icon prefab before dispatching, because
 * InitDefenceTypes instantiates it.
 */
using System;
using System.Collections.Generic;
using Sh.Checkers;
using Sh.Rooms;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Defence
{
    public class ArsenalUpgradeDialogPage : MonoBehaviour
    {
        [SerializeField] private Text _roomDescription;
        [SerializeField] private RectTransform _defenceTypeContainer;
        [SerializeField] private ProgressBarDual _progressBar;
        [SerializeField] private Text _addCountText;
        [SerializeField] private Text _warningText;
        [SerializeField] private ArsenalUpgradePageType _type;

        private IconWithTooltip _iconPrefab;

        public void Init(RoomBase room, IconWithTooltip iconPrefab)
        {
            _iconPrefab = iconPrefab;
            switch (_type)
            {
                case ArsenalUpgradePageType.REPAIR_AVAILIABLE:
                    InitRepairAvailiable(room);
                    break;
                case ArsenalUpgradePageType.REPAIR_NOT_AVAILIABLE:
                    InitRepairNotAvailiable(room);
                    break;
                case ArsenalUpgradePageType.UPGRADE_AVAILIABLE:
                    InitUpgradeAvailiable(room);
                    break;
                case ArsenalUpgradePageType.UPGRADE_NOT_AVAILIABLE:
                    InitUpgradeNotAvailiable(room);
                    break;
                default:
                    // Any value other than the four enum members throws.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void InitUpgradeNotAvailiable(RoomBase room)
        {       
            _warningText.text = GetWarningText(room);
            InitProgressBar(room);
            InitDefenceTypes(room);
        }

        private void InitProgressBar(RoomBase room)
        {
            var types = DataHelper.DefenceData.GetAvailableTypesForRoom(room.Room);
            // Room data for the next grade: same id and stack size, grade + 1.
            var newTypes = DataHelper.DefenceData.GetAvailableTypesForRoom(DataHelper.GetRoom(room.Room.Id, room.Room.Grade + 1, room.Room.StackSize));
            var maxGradeTypes = DataHelper.DefenceData.GetAvailableTypesForRoom(DataHelper.GetRoomMaxGrade(room.Room));

            _progressBar.Init(maxGradeTypes.Count);
            // Current count first, next-grade count second; the bar's range is the max-grade count
            // set just above.
            _progressBar.SetProgress(types.Count, newTypes.Count);
            // Equal counts hide the gain label; otherwise, e.g. 3 types now and 5 next, it shows
            // +2.
            if (types.Count == newTypes.Count)
            {
                _addCountText.gameObject.SetActive(false);
            }
            else
            {
                _addCountText.text = "+" + (newTypes.Count - types.Count);
            }
        }

        private void InitUpgradeAvailiable(RoomBase room)
        {
            InitProgressBar(room);
            InitDefenceTypes(room);
        }

        private void InitRepairNotAvailiable(RoomBase room)
        {
            _roomDescription.text = Localization.Get(room.Room.LongDescription);
            _warningText.text = GetWarningText(room);
        }

        private void InitRepairAvailiable(RoomBase room)
        {
            _roomDescription.text = Localization.Get(room.Room.LongDescription);
            InitDefenceTypes(room);  
        }

        private void InitDefenceTypes(RoomBase room)
        {
            foreach (var defenceSubtypeSetting in GetTypeIcons(room))
            {
                var icon = Instantiate(_iconPrefab);
                icon.Init(defenceSubtypeSetting.Icon, defenceSubtypeSetting.Name, false);
                // Passing false keeps the prefab's local layout under the container.
                icon.transform.SetParent(_defenceTypeContainer, false);
            }
        }

        /// <summary>
        /// Returns subtypes that are keys in the next grade's maximum subtype-to-grade map but not
        /// in the current grade's map, which are the ones the upgrade adds. Keys present in both
        /// maps are skipped, and the order follows the new map's enumeration.
        /// </summary>
        private static IList<DefenceSubtype> GetTypeIcons(RoomBase room)
        {
            IList<DefenceSubtype> list = new List<DefenceSubtype>();
            var oldTypeToGrade = DataHelper.DefenceData.GenerateMaximumSubtypeToGrade(room.Room, room.Room.Grade);
            var newTypeToGrade = DataHelper.DefenceData.GenerateMaximumSubtypeToGrade(DataHelper.GetRoom(room.Room.Id, room.Room.Grade + 1, room.Room.StackSize), room.Room.Grade + 1);
            foreach (var newType in newTypeToGrade)
            {   
                if (!oldTypeToGrade.ContainsKey(newType.Key))
                {
                    var res = DataHelper.DefenceData.GetSubtype(newType.Key);

                    list.Add(res);
                }
            }
            return list;
        }

        /// <summary>
        /// Builds the can-upgrade-room checks with the throne level returned for the next grade's
        /// id and grade, then turns them into one restriction message.
        /// </summary>
        private static string GetWarningText(RoomBase room)
        {
            var current = room.Room;
            var next = DataHelper.GetRoom(current.Id, current.Grade + 1, current.StackSize);
            int requiredThroneLevel = ThroneRoomSettings.GetFirstValidThroneLevelForUpgradeRoom(next.Id, next.Grade);
            var restrictions = CheckerCaseFactory.CreateForCanUpgradeRoom(room, requiredThroneLevel);
            return ComplexChecker.GetRestrictMessage(restrictions);
        }

        /// <summary>
        /// Serializable so each page's type can be set on the component; Init switches on it.
        /// </summary>
        [Serializable]
        private enum ArsenalUpgradePageType
        {
            REPAIR_AVAILIABLE,
            REPAIR_NOT_AVAILIABLE,
            UPGRADE_AVAILIABLE,
            UPGRADE_NOT_AVAILIABLE
        }
    }
}
