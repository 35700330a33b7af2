/*
 * Runs the screen shown while visiting another player's location. It shows the owner's rating and
 * a level bar, adds the chat, and opens the profile and rating dialogs. Leaving the screen reloads
 * the scene, but back first closes the chat if it is open.
 */
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens {
   public class VisitScreen : BaseScreen {

       [SerializeField] private LevelBar _levelBarPrefab;
       [SerializeField] private RectTransform _levelBarContainer;
       [SerializeField] private Text _rating;

       private LevelBar _level;

       /// <summary>
       /// The level bar is created in Awake, so it exists before Init calls UpdateLevel.
       /// </summary>
       void Awake() {
           _level = Instantiate(_levelBarPrefab);
           _level.Init(OnProfileClicked, LevelBar.LevelBarType.Visit);
           _level.transform.SetParent(_levelBarContainer, false);
       }

        public void Init() {
            Main.Instance.GuiManager.Chat.AddChatTo(transform);
            // The cast gives null when the location is not a VisitedLocation, and the next line
            // expects a visited one.
            var location = Game.Instance.Location as VisitedLocation;
            _rating.text = location.Owner.Rating.FormatInt();
            _level.UpdateLevel();
        }

        public override void HandleBack() {
            // While the chat is showing, back only closes it, and a second back leaves the visit.
            if (Main.Instance.GuiManager.Chat.IsChatShowNow()) {
                Main.Instance.GuiManager.Chat.HideChat();
                return;
            }
            Main.Instance.SceneController.Reload(ReloadReason.ReturnFromVisit);
        }

        public override bool ShouldBeCached() {
            return false;
        }

        public void HandleGoHome() {
            Main.Instance.SceneController.Reload(ReloadReason.ReturnFromVisit);
        }

        public void OnRatingClicked() {
            Main.Instance.GuiManager.ShowDialog<RatingAndFriendsDialog>();
        }

        public void OnProfileClicked() {
            var location = Game.Instance.Location as VisitedLocation;
            var dialog = Main.Instance.GuiManager.ShowDialog<ProfileDialog>();
            // If the location is not a VisitedLocation or has no changes, the dialog is opened for
            // the owner with null changes.
            if (location != null && location.LocationChanges != null) {
                dialog.Init(Game.Instance.Location.Owner.Id, location.LocationChanges, null);
            } else {
                dialog.Init(Game.Instance.Location.Owner.Id, null, null);

            }
        }
    }
}
