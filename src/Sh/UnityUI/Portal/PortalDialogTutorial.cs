/*
 * Runs a one-time, four-step tutorial overlay on the portal dialog. TryStartTutorial activates the
 * object unless the account flag is saved; activation runs Start, which builds the step list and
 * shows the first step. Each OnClick advances one step and replays the tooltip animation; going
 * past the last step saves the flag, hides the object and removes this component. Every step
 * detaches the previous clones from _elementsContainer, shows the portal master and a localized
 * hint, and may clone a button icon or the current level slot at the original's world position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
    public class PortalDialogTutorial : MonoBehaviour
    {
        /// <summary>
        /// Key of the saved flag; only its presence is checked, its value is never read here.
        /// </summary>
        public static readonly string PortalTutorialShowed = "PortalTutorialShowed";

        [SerializeField]
        private Image _portalMasterIcon;
        [SerializeField]
        private Image _shopButtonIcon;
        [SerializeField]
        private Image _ratingButtonIcon;

        [SerializeField]
        private RectTransform _elementsContainer;
        [SerializeField]
        private Text _tooltipText;
        [SerializeField]
        private Animator _tooltipAnimation;

        [SerializeField]
        private RectTransform _tooltipBack;

        [SerializeField]
        private GameObject _throbber;

        [SerializeField]
        private RectTransform _npcMask;

        /// <summary>
        /// _currentStep indexes _steps, starting at 0; _clonedNpcImage caches the NPC clone so it
        /// is created only once.
        /// </summary>
        private int _currentStep;
        private List<Action> _steps;
        private Image _clonedNpcImage;


        public void TryStartTutorial()
        {
            if (SharedData.AccountDependent.Contains(PortalTutorialShowed))
            {
                return;
            }
            // Enabling the object lets Unity run Start, and so Begin, the first time it becomes
            // active.
            gameObject.SetActive(true);
        }
        private void FinishTutorial()
        {
            SharedData.AccountDependent.SaveBool(PortalTutorialShowed, true);
            gameObject.SetActive(false);
            // Destroys only this component; the game object stays, inactive.
            Destroy(this);
        }

        protected void Start()
        {
            Begin();
        }

        private void Begin()
        {
            _tooltipBack.gameObject.SetActive(true);
            _steps = new List<Action>
            {
                ShowLevel,
                ShowShop,
                ShowRating,
                ShowOnlyPortalMaster
            };
            PerformStep();
        }

        /// <summary>
        /// Example: after Begin shows step 0, the fourth click sets _currentStep to 4, which equals
        /// the count, so the tutorial finishes and false is returned, which skips the animation
        /// replay in OnClick.
        /// </summary>
        private bool PerformStep()
        {
            if (_currentStep < 0 || _currentStep >= _steps.Count)
            {
                FinishTutorial();
                return false;
            }

            _steps[_currentStep]();
            return true;
        }

        private void ShowOnlyPortalMaster()
        {
            ClearPrevious();
            CreatePortalMaster();
            ShowTooltip("LID.PortalTutorial.Step4");
        }
        private void ShowLevel()
        {
            ClearPrevious();
            CreatePortalMaster();
            ShowTooltip("LID.PortalTutorial.Step1");
            TryShowPortalLevel();
        }

        private void ShowRating()
        {
            ClearPrevious();
            CreatePortalMaster();
            ShowTooltip("LID.PortalTutorial.Step3");
            // The clone goes under the elements container at the real button's world position, so
            // it lines up with the button.
            var ratingIcon = Instantiate(_ratingButtonIcon);
            ratingIcon.transform.SetParent(_elementsContainer, false);
            ratingIcon.transform.position = _ratingButtonIcon.transform.position;
        }

        private void ShowShop()
        {
            ClearPrevious();
            CreatePortalMaster();
            ShowTooltip("LID.PortalTutorial.Step2");
            var shopIcon = Instantiate(_shopButtonIcon);
            shopIcon.transform.SetParent(_elementsContainer, false);
            shopIcon.transform.position = _shopButtonIcon.transform.position;
        }

        private void ShowTooltip(string value)
        {
            _tooltipText.text = Localization.Get(value);
        }

        /// <summary>
        /// Ignored while inactive or before Begin has built the steps; otherwise the portal master
        /// is created now that its sprite may be set.
        /// </summary>
        public void NpcIconLoaded()
        {
            if (gameObject.activeInHierarchy && _steps != null && _steps.Count > 0)
            {
                CreatePortalMaster();
            }
        }

        private void CreatePortalMaster()
        {
            if (_clonedNpcImage == null)
            {
                // While the sprite is not loaded, a throbber copy is shown instead, raised by half
                // the icon's height in world units. Example: height 200 and lossy scale 0.5 give
                // an offset of 50. _clonedNpcImage stays null, so a later call tries again.
                if (_portalMasterIcon.sprite == null)
                {
                    var throbber = Instantiate(_throbber);
                    throbber.transform.SetParent(_elementsContainer, false);
                    throbber.transform.position = _portalMasterIcon.transform.position + new Vector3(0, _portalMasterIcon.rectTransform.sizeDelta.y / 2) * _portalMasterIcon.rectTransform.lossyScale.y;
                    _throbber.gameObject.SetActive(true);
                }
                else
                {
                    _throbber.SetActive(false);
                    _clonedNpcImage = Instantiate(_portalMasterIcon);
                    // The NPC clone goes under _npcMask, not _elementsContainer, so ClearPrevious
                    // leaves it in place across steps.
                    _clonedNpcImage.transform.SetParent(_npcMask, false);
                    _clonedNpcImage.transform.position = _portalMasterIcon.transform.position;
                    _clonedNpcImage.material = null;
                }
            }
        }

        private void ClearPrevious()
        {
            // DetachChildren unparents the previous step's clones; it does not destroy them.
            _elementsContainer.DetachChildren();
        }

        public void OnClick()
        {
            _currentStep++;
            if (PerformStep())
            {
                _tooltipAnimation.Rebind();
                _tooltipAnimation.StopPlayback();
                _tooltipAnimation.Play("TutorialPortalAnimation");
            }
        }

        private void TryShowPortalLevel()
        {
            // Looks for the slot of the last available level among level slots under the dialog;
            // if no slot matches with ==, this step shows no level clone.
            var currentLevel = Main.Instance.Session.TravelMap.Portal.GetLastAvailableLevel();

            var levelSlots = transform.parent.gameObject.GetComponentsInChildren<PortalLevelSlot>();
            var currentLevelSlot = levelSlots.FirstOrDefault(element => element.Data == currentLevel);
            if (currentLevelSlot != null)
            {
                // worldPositionStays true keeps the clone at the same world position as the
                // original slot.
                var levelClone = Instantiate(currentLevelSlot, _elementsContainer, true);
                var locs = levelClone.GetComponentsInChildren<Localizator>();
                foreach (var localization in locs)
                {
                    localization.enabled = false;
                }
            }
        }
    }
}
