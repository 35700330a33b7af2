/*
 * Tracks one defence type's grade, its unlock state and the subtype records built from its data,
 * and answers upgrade and unlock questions about it. Upgrade checks look up the next grade in the
 * type's grade list and test restrictions against the grade of the room that holds the type. An
 * UpgradeState is given this record as its data provider. CompleteUpgrade moves the type to the
 * next grade and passes that grade to every subtype so they stay in step. Unlocking only goes one
 * way, and OnUnlocked fires once, when the flag first turns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms;
using Sh.Settings;
using Sh.Utils;
using UnityEngine;
using Log = Sh.Utils.Log;

namespace Sh.Defence
{
    public class DefenceTypeRecord : IDefenceTypeRecord, UpgradeState.IUpgradeDataProvider
    {
        private readonly DefenceType _data;
        private readonly List<DefenceSubtypeRecord> _subTypes = new List<DefenceSubtypeRecord>();
        private readonly UpgradeState _upgradeState;
        private DefenceType.Types.DefenceTypeGrade _grade;
        private bool _unlocked;
        private RoomBase _containingRoom;

        public DefenceTypeRecord(DefenceType data, int grade, bool unlocked, RoomBase room)
        {
            _data = data;
            _unlocked = unlocked;
            // The grade must be resolved before the subtype loop, because each subtype is created
            // with the current Grade.
            _grade = GetGrade(grade);
            _upgradeState = new UpgradeState(this);
            _containingRoom = room;
            foreach (var subtypeId in _data.SubtypesList)
            {
                // Subtype ids that the defence data does not contain are skipped, so _subTypes can
                // be shorter than SubtypesList.
                if (DataHelper.DefenceData.ContainsSubtype(subtypeId))
                {
                    _subTypes.Add(new DefenceSubtypeRecord(DataHelper.DefenceData.GetSubtype(subtypeId), Grade, this));
                }
            }
        }

        public IUpgradeState UpgradeState
        {
            get { return _upgradeState; }
        }

        public UpgradeState MutableUpgradeState
        {
            get { return _upgradeState; }
        }

        public DefenceType Data
        {
            get { return _data; }
        }

        public int Grade
        {
            get { return _grade.Grade; }
        }

        public event VoidDelegate OnUnlocked;

        public int Id
        {
            get { return _data.Id; }
        }

        public bool HasUpgrade()
        {
            // The next grade counts as an upgrade only if the data holds it; for example, at grade
            // 2 this checks for grade 3.
            return DataHelper.DefenceData.ContainsType(_data.Id, Grade + 1);
        }

        public int GetFullUpgradeTime()
        {
            // Reads the upgrade time stored on the next grade, not on the current one.
            return GetGrade(Grade + 1).UpgradeTime;
        }

        public void CompleteUpgrade()
        {
            if (!HasUpgrade())
            {
                Log.Logger.Error("DefenceType CompleteUpgrade no grade");
                return;
            }

            _grade = GetGrade(Grade + 1);
            // Subtypes keep their own grade, so each one gets the new value here.
            foreach (var type in _subTypes)
            {
                type.SetGrade(Grade);
            }
        }

        public IEnumerable<IDefenceSubtypeRecord> GetSybTypes()
        {
            return _subTypes.Cast<IDefenceSubtypeRecord>();
        }

        public void ForEachSubType(Action<DefenceSubtypeRecord> action)
        {
            foreach (var type in _subTypes)
            {
                action(type);
            }
        }

        public IDefenceSubtypeRecord GetSelectedSubtype()
        {
            return GetSelectedSubtypeMutable();
        }

        public DefenceSubtypeRecord GetSelectedSubtypeMutable()
        {
            // Returns the first applied subtype, or null if none is applied.
            return _subTypes.FirstOrDefault(record => record.IsApplied);
        }

        public DefenceRestrictionsHelper.CheckResult IsUpgradeUnlocked()
        {
            if (!HasUpgrade())
            {
                Log.Logger.Error(String.Format("IsUpgradeUnlocked : defence type {0} is at maximum upgrade", Id));
                return new DefenceRestrictionsHelper.CheckResult(false, Localization.Get("LID.ArsenalDialog.MaxLevel"),
                    Localization.Get("LID.ArsenalDialog.MaxLevel"));
            }

            // The current grade must be unlocked before the next grade's restrictions are checked.
            var isUnlocked = IsUnlocked();
            if (!isUnlocked.Available)
            {
                return isUnlocked;
            }

            return DefenceRestrictionsHelper.CheckType(Data, Grade + 1, GetArsenalRoomGrade());
        }

        private DefenceType.Types.DefenceTypeGrade GetGrade(int grade)
        {
            // Returns null when no entry has the requested grade.
            return _data.GradesList.FirstOrDefault(typeGrade => typeGrade.Grade == grade);
        }

        public ResourcesCollection GetUpgradePrice()
        {
            if (!HasUpgrade())
            {
                Log.Logger.Error("GetUpgradePrice defence has no grade");
                // At maximum grade an empty collection is returned rather than null.
                return new ResourcesCollection();
            }

            return ResourcesCollection.CreateFromData(GetGrade(Grade + 1).UpgradePrice);
        }

        public DefenceRestrictionsHelper.CheckResult IsUnlocked()
        {
            // Until the type is unlocked, this only evaluates the restrictions and leaves
            // _unlocked unchanged; once unlocked, it always reports available.
            if (!_unlocked)
                return DefenceRestrictionsHelper.CheckType(Data, Grade, GetArsenalRoomGrade());
            return new DefenceRestrictionsHelper.CheckResult(true, string.Empty, string.Empty);
        }

        public void TryUnlock()
        {
            if (!_unlocked)
            {
                var result = DefenceRestrictionsHelper.CheckType(Data, Grade, GetArsenalRoomGrade());
                if (result.Available)
                {
                    // The unlock is never undone, so the event is raised only on the first
                    // successful check.
                    _unlocked = true;
                    if (OnUnlocked != null)
                        OnUnlocked();
                }
            }
        }

        public DefenceSubtypeRecord GetDefaultSubtype()
        {
            // Null if the default subtype was skipped in the constructor.
            return _subTypes.FirstOrDefault(record => record.Id == _data.DefaultSubtypeId);
        }

        private int GetArsenalRoomGrade()
        {
            if (_containingRoom == null)
            {
                Log.Logger.Error("GetArsenalRoomGrade no room");
                // Without a room, restriction checks fall back to room grade 1.
                return 1;
            }

            return _containingRoom.Room.Grade;
        }
    }
}
