/*
 * Fills a clan hall info dialog with the room's localized long description and one icon progress
 * bar per donation resource of the room's current grade. Each bar compares that grade's donation
 * total with the total for the same resource at the room's max grade, matched by resource type.
 */
using System.Linq;
using Sh;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs {
    public class ClanHallInfoDialog : BaseRoomDialog {

        [SerializeField]
        private Text description;
        [SerializeField]
        IconedProgressBar _progressPrefab;
        [SerializeField]
        private GridLayoutGroup _grid;

        protected override void Init() {
            description.text = Localization.Get(room.Room.LongDescription);

            var currentGradeSettings = DataHelper.Clans.GetDonateSettingsForGrade(room.Room.Grade);
            var nextGradeSettings = DataHelper.Clans.GetDonateSettingsForGrade(DataHelper.GetRoomMaxGrade(room.Room).Grade);
            foreach (var s in currentGradeSettings) {
                var progressBar = Instantiate(_progressPrefab);
                progressBar.transform.SetParent(_grid.transform, false);
                var resourceType = s.ResourceType;
                // First throws if the max-grade settings have no entry for this resource type, so
                // both grades must list the same resource types.
                var nextSettingDistinguishedByResourceType = nextGradeSettings.First(item => item.ResourceType == resourceType);
                // A total is piece count times piece size, e.g. 5 pieces of 20 give 100.
                var currentValue = s.DonatePiecesCount * s.DonatePieceSize;
                var nextValue = nextSettingDistinguishedByResourceType.DonatePieceSize * nextSettingDistinguishedByResourceType.DonatePiecesCount;
                progressBar.SetIcon(Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(resourceType));
                // The max-grade total is passed first and the current total second.
                progressBar.SetProgress(nextValue,currentValue);
            }
        }
    }
}
