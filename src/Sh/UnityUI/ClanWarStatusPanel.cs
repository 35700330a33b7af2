/*
 * Drives the clan war map's status header through its phases. Each Init method first calls ResetUi
 * to hide the optional parts, then turns on the title, timers, labels and buttons for management,
 * fighting, completion or loading. While the map is being edited, InitManagement stores the map
 * manager and subscribes OnChangesMade to the editor's change event; ResetUi and OnDestroy remove
 * that handler from the stored manager. The edited-by tooltip opened by OnEditedByInfo is kept in
 * a field, so the Init methods can hide it again.
 */
using Sh.Clans.ClanWars;
using Sh.Clans.ClanWars.MapInfo;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ClanWarStatusPanel : MonoBehaviour
    {
        [SerializeField] private GameObject _titleObject;
        [SerializeField] private Text _titleText;
        [SerializeField] private GameObject _editModeLabelObject;
        [SerializeField] private GameObject _labelObject;
        [SerializeField] private GameObject _separator;
        [SerializeField] private GameObject _descObject;

        [SerializeField] private GameObject _editedByDescObject;
        [SerializeField] private GameObject _editedByDescButtonObject;
        [SerializeField] private Text _editedByDescText;

        [SerializeField] private GameObject _showResultsButton;
        [SerializeField] private GameObject _enterEditModeButton;
        [SerializeField] private GameObject _saveChangesButton;

        [SerializeField] private Timer _timer;
        [SerializeField] private Timer _cantParticipateTimer;

        /// <summary>
        /// Set only by InitManagement and null until then, which is why UnsubscribeEditorChanges
        /// checks it.
        /// </summary>
        private ClanWarMapManager _clanWarMapManager;
        private SimpleTooltip _editedByTooltip;

        /// <summary>
        /// Every Init method starts from this baseline, and each one overwrites the title text
        /// itself. Removing the handler here keeps repeated InitManagement calls on the same
        /// manager from subscribing OnChangesMade twice.
        /// </summary>
        private void ResetUi()
        {
            UnsubscribeEditorChanges();

            _titleObject.SetActive(true);
            _editModeLabelObject.SetActive(false);
            _editedByDescObject.SetActive(false);
            _labelObject.SetActive(false);
            _separator.SetActive(false);
            _descObject.SetActive(false);
            _showResultsButton.SetActive(false);
            _enterEditModeButton.SetActive(false);
            _saveChangesButton.SetActive(false);
            _cantParticipateTimer.gameObject.SetActive(false);
        }

        public void InitManagement(ClanWarMapManager clanWarMapManager, int secondsLeft, int squadsPointId)
        {
            _clanWarMapManager = clanWarMapManager;

            // ResetUi runs after the new manager is stored, so it unsubscribes from this manager
            // before the branch below may subscribe again.
            ResetUi();
            if (_clanWarMapManager.Info.EditingNow)
            {
                _titleText.text = Localization.Get("LID.ClanWar.MapUi.EditMode");
                _editModeLabelObject.SetActive(true);
                _saveChangesButton.SetActive(true);

                _clanWarMapManager.Info.EditorChanges.ChangesMade += OnChangesMade;
                // Called once directly, so the save button's desaturation matches the current
                // change state before any change event fires.
                OnChangesMade();

                TryHideTooltip();
            }
            else if (_clanWarMapManager.Info.IsEditedByOtherPlayer)
            {
                _titleText.text = Localization.Get("LID.ClanWar.MapUi.Title.Preparation");
                _labelObject.SetActive(true);
                _timer.Init(secondsLeft, ConvertTime);
                _separator.SetActive(true);
                _editedByDescObject.SetActive(true);
                _editedByDescText.text = Localization.Get("LID.ClanWar.MapUi.IsEditedBy", _clanWarMapManager.Info.EditorName);
            }
            else
            {
                _titleText.text = Localization.Get("LID.ClanWar.MapUi.Title.Preparation");
                _labelObject.SetActive(true);
                _timer.Init(secondsLeft, ConvertTime);
                // A negative squadsPointId shows the separator and, for participants, the
                // description. Any id of 0 or above hides both.
                _separator.SetActive(squadsPointId < 0);

                // Compares each participant's Id with Game.Id. With no match, the player gets the
                // can't-participate timer instead of the description.
                bool itemExist = clanWarMapManager.Info.Participants.Values.Any(item => item.Id == Game.Id);
                if (itemExist)
                {
                    _descObject.SetActive(squadsPointId < 0);   
                }
                else
                {
                    _cantParticipateTimer.gameObject.SetActive(true);
                    _cantParticipateTimer.Init(GetLeftTimeToParticipate(), ConvertLeftParticipateTime);
                }

                // Only roles whose CanEditClanWarMap is true get the edit-mode button, and the
                // other two branches never show it.
                if (Main.Instance.Session.ClanManager.GetPlayerRole().CanEditClanWarMap)
                {
                    _enterEditModeButton.gameObject.SetActive(true);
                }

                TryHideTooltip();
            }
        }

        /// <summary>
        /// A positive count shows the remaining wait before the player may take part. At 0 or
        /// below, the text switches to the next-war message.
        /// </summary>
        private string ConvertLeftParticipateTime(int seconds)
        {
            if (seconds > 0)
            {
                return Localization.Get("LID.ClanWar.MapUi.CantParticipate.LefTime", DateUtils.FormatSeconds(seconds, 2));
            }
            return Localization.Get("LID.ClanWar.MapUi.CantParticipate.NextWar");
        }

        /// <summary>
        /// Returns the remaining membership wait: MinMembershipTime minus the time since joining,
        /// floored at 0. With a minimum of 86400 and a join 36000 before server time, it returns
        /// 50400. After 90000 it returns 0, and a player outside any clan also gets 0.
        /// </summary>
        private int GetLeftTimeToParticipate()
        {
            bool isPlayerInClan = Main.Instance.Session.ClanManager.IsPlayerInClan();
            if (isPlayerInClan)
            {
                var minMembershipTime = DataHelper.ClanWars.MinMembershipTime;
                var playerClanJoinTime = Main.Instance.Session.ClanManager.GetPlayerClan().GetMember(Game.Id).JoinTime;
                return System.Math.Max(0, minMembershipTime - (GameTime.ServerTime - playerClanJoinTime));
            }
            return 0;
        }

        public void InitFighting(int secondsLeft)
        {
            ResetUi();
            TryHideTooltip();

            _titleText.text = Localization.Get("LID.ClanWar.MapUi.Title.Battles");
            _labelObject.SetActive(true);
            _timer.Init(secondsLeft, seconds => Localization.Get("LID.ClanWar.MapUi.Label.Battles", DateUtils.FormatSeconds(seconds, 2)));
        }

        public void InitComplete()
        {
            ResetUi();
            TryHideTooltip();

            _titleText.text = Localization.Get("LID.ClanWar.MapUi.Title.Complete");
            _showResultsButton.gameObject.SetActive(true);
        }
        
        public void InitLoading()
        {
            ResetUi();
            TryHideTooltip();

            _titleText.text = Localization.Get("LID.ClanWar.MapUi.Title.Loading");
        }

        /// <summary>
        /// Opens the tooltip 10 units below the info button, within the parent GuiBase. The tooltip
        /// is kept so TryHideTooltip can close it when the panel is re-initialised.
        /// </summary>
        public void OnEditedByInfo()
        {
            _editedByTooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), _editedByDescButtonObject.transform.position - new Vector3(0, 10f));
            _editedByTooltip.Init(Localization.Get("LID.ClanWar.MapUi.IsEditedByDesc"), SimpleTooltip.ArrowPointing.Up, SimpleTooltip.Background.Gray);
            _editedByTooltip.SetContentOffset(RectTransform.Axis.Horizontal, -120);
        }

        /// <summary>
        /// Detaches OnChangesMade from the manager's event, so the event no longer calls into a
        /// destroyed panel.
        /// </summary>
        private void OnDestroy()
        {
            UnsubscribeEditorChanges();
        }

        /// <summary>
        /// Does nothing when no tooltip is open. Otherwise it hides the tooltip and clears the
        /// field, so a second call does nothing.
        /// </summary>
        private void TryHideTooltip()
        {
            if (_editedByTooltip == null)
            {
                return;
            }

            _editedByTooltip.Hide();
            _editedByTooltip = null;
        }

        /// <summary>
        /// Preparation timer text: it shows the remaining time while the count is positive and a
        /// wait message once it reaches 0.
        /// </summary>
        private string ConvertTime(int seconds)
        {
            if (seconds > 0)
            {
                return Localization.Get("LID.ClanWar.MapUi.Label.Preparation", DateUtils.FormatSeconds(seconds, 2));
            }
            return Localization.Get("LID.ClanWar.Resource.Wait");
        }

        private void UnsubscribeEditorChanges()
        {
            if (_clanWarMapManager != null)
            {
                _clanWarMapManager.Info.EditorChanges.ChangesMade -= OnChangesMade;
            }
        }

        /// <summary>
        /// The save button is desaturated while the editor has no pending changes and is restored
        /// as soon as HasChanges becomes true.
        /// </summary>
        private void OnChangesMade()
        {
            var hasChanges = _clanWarMapManager.Info.EditorChanges.HasChanges;
            Desaturation.SetDesaturated(_saveChangesButton.gameObject, !hasChanges);
        }

        /// <summary>
        /// Sets only the horizontal size and keeps the current anchors.
        /// </summary>
        public void SetSize(float panelSize)
        {
            GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, panelSize);
        }
    }
}
