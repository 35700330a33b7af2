/*
 * Hint on an empty fighter-training room. Awake loads its figure sprite into the image from
 * Resources, and OnDestroy unloads it. The static CheckVisibility decides whether the hint should
 * show, and SetVisible applies that choice to the object.
 */
using Sh.Rooms;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.LocationObjectsElements {
    public class TrainFighterHint : MonoBehaviour {
        [SerializeField]
        private Image _unitImage;

        private Sprite _unitSprite;

        /// <summary>
        /// The hint shows only while the best fighter stat in the location is below this value: 8
        /// shows it, 9 hides it.
        /// </summary>
        private const int MaxFighterValueForHint = 9;

        protected void Awake() {
            _unitSprite =
                UIUtils.LoadSpriteFromResourcesAndAssignToImage("Gui/Room/RoomTraining/infoMan",
                    _unitImage);
        }

        protected void OnDestroy() {
            UIUtils.UnloadResourcesSprite(_unitSprite);
        }

        /// <summary>
        /// Returns true only when every check passes: the editor is off, the room is a training
        /// room for the FIGHTER stat, it is not under construction, it has no workers, and no unit
        /// has reached the threshold.
        /// </summary>
        public static bool CheckVisibility(WorkersContainer workers) {
            if (Game.Instance.Location.Editor.IsActive) {
                return false;
            }

            // The null check must run before workers.Room is read, or a null container would
            // throw.
            if (workers == null || workers.Room.Type != Settings.Room.Types.Type.TRAINING) {
                return false;
            }

            Settings.TrainingRoomArticle trainingRoomArticle = workers.Room.GetExtension<Settings.TrainingRoomArticle>(Settings.TrainingRoomArticle.Ext);
            if (trainingRoomArticle.Stat != Settings.UnitStat.FIGHTER) {
                return false;
            }

            var room = workers.GetRoom();
            if (room.IsUnderConstruction()) {
                return false;
            }

            if (!workers.Empty()) {
                return false;
            }

            if (Game.Instance.Location.Units.GetMaxUnitStatValue(trainingRoomArticle.Stat) >= MaxFighterValueForHint) {
                return false;
            }

            return true;
        }

        public void SetVisible(bool visible) {
            gameObject.SetActive(visible);
        }
    }
}
