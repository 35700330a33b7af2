/*
 * Fills the arsenal room's info dialog with the room's localized name and description and the
 * number of defence types available at its current grade. A progress bar relates that number to
 * the count available at the room's maximum grade.
 */
using Sh.Settings;
using Sh.Rooms;
using Sh.UnityUI.ProgressBars;
using Sh.Defence;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Defence
{
    public class ArsenalInfoDialog : BaseRoomDialog
    {
        [SerializeField] private Text _roomDescription;
        [SerializeField] private BaseProgressBar _progressBar;
        [SerializeField] private Text _defencesLevelText;

        protected override void Init()
        {
            header.text = Localization.Get(room.Room.Name);
            _roomDescription.text = Localization.Get(room.Room.LongDescription);
            
            var types = DataHelper.DefenceData.GetAvailableTypesForRoom(room.Room);
            int currentCount = types.Count;
            _defencesLevelText.text = StringUtils.FormatInt(currentCount);
            var maxGradeTypes = DataHelper.DefenceData.GetAvailableTypesForRoom(DataHelper.GetRoomMaxGrade(room.Room));
           
            // Passes the max-grade count first and the current count second, e.g. 5 and 3 for a
            // room with 3 of 5 types.
            _progressBar.SetProgress(maxGradeTypes.Count, currentCount);
        }
    }
}
