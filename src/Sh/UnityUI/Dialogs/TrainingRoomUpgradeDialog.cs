/*
 * Upgrade dialog for a training room. It shows the room description and a dual progress bar scaled
 * to the highest grade's training cap, running from the current grade's cap to the next grade's
 * cap. The label shows the current cap plus the gain.
 */
namespace Sh.UnityUI.Dialogs {
    using Rooms.HelpingComponents;
    using UnityEngine;
    using UnityEngine.UI;
    using DataHelper = Sh.DataHelper;
    using TrainingRoomArticle = Sh.Settings.TrainingRoomArticle;

    public class TrainingRoomUpgradeDialog: BaseUpgradeRoomDialog {
        [SerializeField]
        private Text _roomDescription;

        [SerializeField]
        private ProgressBarDualUpgrade _progress;

        protected override void InitUpgradeRoom() {
            _roomDescription.text = Localization.Get(room.Room.LongDescription);

            var currentRoomData = this.room.Room.GetExtension<TrainingRoomArticle>(TrainingRoomArticle.Ext);
            // Looks up the same room id and stack size one grade higher to get the cap after the
            // upgrade.
            var nextRoomData = DataHelper.GetRoom(this.room.Room.Id, this.room.Room.Grade + 1, this.room.Room.StackSize)
                .GetExtension<TrainingRoomArticle>(TrainingRoomArticle.Ext);

            //Considering what we don't have info about rebirths in this room info, we need to show MAX room progress info instead
            var maxRoomData = DataHelper.GetRoomMaxGrade(this.room.Room)
                .GetExtension<TrainingRoomArticle>(TrainingRoomArticle.Ext);

            _progress.Init
            (
                TrainUnitInfo.GetRoomTrainCap(maxRoomData),
                DataHelper.StatData.GetUnitStatIcon(maxRoomData.Stat)
            );

            _progress.SetProgress
            (
                TrainUnitInfo.GetRoomTrainCap(currentRoomData),
                TrainUnitInfo.GetRoomTrainCap(nextRoomData)
            );

            // The label shows the current cap and the gain. For example, a current cap of 40 and a
            // next cap of 55 give "40 + 15".
            _progress.SetValue($"{TrainUnitInfo.GetRoomTrainCap(currentRoomData)} + {TrainUnitInfo.GetRoomTrainCap(nextRoomData) - TrainUnitInfo.GetRoomTrainCap(currentRoomData)}");
        }
    }
}
