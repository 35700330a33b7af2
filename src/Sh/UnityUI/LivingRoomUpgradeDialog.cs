/*
 * Fills the living-room upgrade dialog from three grades of the same room: current, next and
 * maximum. It reads the living-room capacity at each grade and feeds these to the dual progress
 * bar, then shows the localized long description. It shows the warning when the upgrade is
 * restricted and hides the warning container otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.Settings;

namespace Sh.UnityUI
{
    public class LivingRoomUpgradeDialog : BaseUpgradeRoomDialog
    {
        [SerializeField]
        RectTransform _warningContainer;
        [SerializeField]
        Text roomDescription;
        [SerializeField]
        ProgressBarDualUpgrade _progressBar;

        protected override void InitUpgradeRoom()
        {
            int curCapacity = room.Room.GetExtension<LivingRoomArticle>(LivingRoomArticle.Ext).Capacity;
            Room nextStage = DataHelper.GetRoom(room.Room.Id, room.Room.Grade+1, room.Room.StackSize);
            Room maxLevel = DataHelper.GetRoomMaxGrade(room.Room);
            int nextCapacity = nextStage.GetExtension<LivingRoomArticle>(LivingRoomArticle.Ext).Capacity;
            int maxCapacity = maxLevel.GetExtension<LivingRoomArticle>(LivingRoomArticle.Ext).Capacity;
            _progressBar.Init(maxCapacity);
            _progressBar.SetProgress(curCapacity, nextCapacity);
            // The label shows current capacity plus the gain: current 4 and next 6 give "4+2".
            _progressBar.SetValue(curCapacity + "+" + (nextCapacity - curCapacity));
            roomDescription.text = Localization.Get(room.Room.LongDescription);
            if (_upgradeRoom.UpgradeRestricted())
            {
                SetWarning();
            }
            else
            {
                _warningContainer.gameObject.SetActive(false);
            }
        }
    }
}
