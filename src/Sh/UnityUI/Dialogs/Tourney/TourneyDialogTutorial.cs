/*
 * Runs a four-step tutorial over the tourney dialog: rewards, slider, seasons, then shop. Each
 * step clears the elements container, shows the NPC portrait and a localized tooltip, and clones
 * one piece of the dialog UI at its on-screen position to highlight it. TryStartTutorial activates
 * the object only when the tourney state allows it, the account flag is unset and the next tourney
 * isn't free. Start builds the step list and runs step 0, and each OnClick advances one step.
 * Running past the last step, or the next tourney becoming free, calls FinishTutorial, which saves
 * the flag and removes the component.
 */
namespace Sh.UnityUI.Dialogs.Tourney {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Sh.Utils.Log;
    using UnityEngine;
    using UnityEngine.UI;
    using Logger = Sh.Utils.Log.Logger;

    public class TourneyDialogTutorial : MonoBehaviour
    {

        [SerializeField]
        private Image _npcImage;

        [SerializeField]
        private Image _shopButtonIcon;
        [SerializeField]
        private Image _seasonButtonIcon;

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
        [SerializeField]
        private RectTransform _bagesTransform;

        /// <summary>
        /// _currentStep indexes _steps; it starts at 0 and only grows in OnClick.
        /// </summary>
        private int _currentStep; private List<Action> _steps;
        /// <summary>
        /// Created at most once; while it stays null, each CreateNpcIcon call tries again.
        /// </summary>
        private Image _сlonedImageNpc;
        /// <summary>
        /// Key of the account-bound flag that FinishTutorial saves; once it is present,
        /// TryStartTutorial returns early.
        /// </summary>
        public static readonly string TourneyTutorialShowed = "TourneyTutorialShowed";

        public TourneyDialogTutorial() { }

        public void TryStartTutorial()
        {
            if (!Main.Instance.Session.TourneyManager.GetState().GetUiHelper().CanStartTourneyTutorial()) { return; }
            if (SharedData.AccountDependent.Contains(TourneyTutorialShowed))
            {
                return;
            }

            // Unlike the two checks above, this path saves the shown flag, so a free next tourney
            // suppresses the tutorial for good on this account.
            if (CannotStartByCustomReasons())
            {
                FinishTutorial();
                return;
            }

            // If the component hasn't started yet, activating the object makes Unity call Start,
            // which begins the steps.
            gameObject.SetActive(true);
        }

        private static bool CannotStartByCustomReasons()
        {
            // Tutorial can't be shown if the next start is free
            return Main.Instance.Session.TourneyManager.Common.NextTourneyIsFree();
        }

        public void NpcIconLoaded()
        {
            // `this != null` uses Unity's equality, which is false once the component is
            // destroyed; a non-null `_steps` means Begin has already run.
            if (this != null && gameObject.activeInHierarchy && _steps != null && _steps.Count > 0)
            {
                CreateNpcIcon();
            }
        }

        void FinishTutorial()
        {
            // The flag is saved before the component is destroyed; Destroy(this) removes only this
            // component, not its GameObject.
            SharedData.AccountDependent.SaveBool(TourneyTutorialShowed, true);
            gameObject.SetActive(false);
            Destroy(this);
        }

        // Use this for initialization
        protected void Start()
        {
            this.Begin();
        }
        private void Begin()
        {
            _tooltipBack.gameObject.SetActive(true);

            // List order is step order: index 0 rewards, 1 slider, 2 seasons, 3 shop. The click
            // after step 3 makes the index 4, and PerformStep then finishes.
            this._steps = new List<Action> { 
                ShowRewards, 
                ShowSlider, 
                ShowSeasons , 
                ShowShop
            };

            PerformStep();
        }

        void ShowSeasons()
        {
            this.ClearPrevious();
            this.CreateNpcIcon();
            this.ShowTooltip("LID.Tourney.Tutorial.Step4");
            this.CreateSeasonsButton();
        }

        private void CreateSeasonsButton()
        {
            // The clone gets centred anchors and a sizeDelta equal to the source rect's size, so
            // it keeps the source's size whatever the container's layout is.
            GameObject singlePrefab = Instantiate(_seasonButtonIcon.gameObject);

            (singlePrefab.transform as RectTransform).anchorMin = new Vector2(0.5f, 0.5f);
            (singlePrefab.transform as RectTransform).anchorMax = new Vector2(0.5f, 0.5f);
            (singlePrefab.transform as RectTransform).sizeDelta = _seasonButtonIcon.rectTransform.rect.size;

            // Parented without keeping the world position, then moved to the source's world
            // position so it sits exactly over the original.
            singlePrefab.transform.SetParent(_elementsContainer, false);
            singlePrefab.transform.position = this._seasonButtonIcon.transform.position;
        }

        void ShowShop()
        {
            this.ClearPrevious();
            this.CreateNpcIcon();
            this.ShowTooltip("LID.Tourney.Tutorial.Step3");
            this.CreateShopButton();
        }

        void ShowSlider()
        {
            this.ClearPrevious();
            this.CreateNpcIcon();
            this.ShowTooltip("LID.Tourney.Tutorial.Step2");
            this.CreateSlider();
        }

        private void CreateSlider()
        {
            // Searches every RectTransform under the tutorial's parent for one named "Slider"; the
            // first match is used.
            var comps = transform.parent.gameObject.GetComponentsInChildren<RectTransform>();

            var rewardsBlock = comps.FirstOrDefault(item => item.name == "Slider");

            if (rewardsBlock == null)
            {
                Logger.Error("can't find slider block in TourneyDialog!");
            }

            var sliderTransform = Instantiate(rewardsBlock.gameObject);

            (sliderTransform.transform as RectTransform).anchorMin = new Vector2(0.5f, 0.5f);
            (sliderTransform.transform as RectTransform).anchorMax = new Vector2(0.5f, 0.5f);
            (sliderTransform.transform as RectTransform).sizeDelta = rewardsBlock.rect.size;

            sliderTransform.transform.SetParent(_elementsContainer, false);
            sliderTransform.transform.position = rewardsBlock.transform.position;

        }

        void ShowRewards()
        {
            this.ClearPrevious();
            this.CreateNpcIcon();
            this.ShowTooltip("LID.Tourney.Tutorial.Step1");

            this.CreateRewards();
        }

        private void CreateRewards()
        {
            var comps = transform.parent.gameObject.GetComponentsInChildren<RectTransform>();

            // Name lookup as in CreateSlider; the first object named "RewardsBlock" is cloned.
            var rewardsBlock = comps.FirstOrDefault(item => item.name == "RewardsBlock");

            if (rewardsBlock == null)
            {
                Logger.Error("can't find rewards block in TourneyDialog!");
            }

            var rewardsBlockClone = Instantiate(rewardsBlock.gameObject);

            (rewardsBlockClone.transform as RectTransform).anchorMin = new Vector2(0.5f, 0.5f);
            (rewardsBlockClone.transform as RectTransform).anchorMax = new Vector2(0.5f, 0.5f);
            (rewardsBlockClone.transform as RectTransform).sizeDelta = rewardsBlock.rect.size;

            rewardsBlockClone.transform.SetParent(_elementsContainer, false);
            rewardsBlockClone.transform.position = rewardsBlock.transform.position;
        }

        private void CreateShopButton()
        {
            GameObject singlePrefab = Instantiate(_shopButtonIcon.gameObject);

            (singlePrefab.transform as RectTransform).anchorMin = new Vector2(0.5f, 0.5f);
            (singlePrefab.transform as RectTransform).anchorMax = new Vector2(0.5f, 0.5f);
            (singlePrefab.transform as RectTransform).sizeDelta = _shopButtonIcon.rectTransform.rect.size;

            singlePrefab.transform.SetParent(_elementsContainer, false);
            singlePrefab.transform.position = this._shopButtonIcon.transform.position;

            // The badges are cloned together with the shop button and placed over their source the
            // same way.
            GameObject bagesTransform = Instantiate(this._bagesTransform.gameObject);
            (bagesTransform.transform as RectTransform).anchorMin = new Vector2(0.5f, 0.5f);
            (bagesTransform.transform as RectTransform).anchorMax = new Vector2(0.5f, 0.5f);
            (bagesTransform.transform as RectTransform).sizeDelta = this._bagesTransform.rect.size;

            bagesTransform.transform.SetParent(_elementsContainer, false);
            bagesTransform.transform.position = this._bagesTransform.position;
        }

        private void ShowTooltip(string value)
        {
            this._tooltipText.text = Localization.Get(value);
        }

        private void CreateNpcIcon()
        {
            if (this._сlonedImageNpc == null)
            {
                // A null sprite means the NPC image isn't loaded yet, so a throbber clone is shown
                // instead and _сlonedImageNpc stays null for a later retry from NpcIconLoaded or
                // the next step.
                if (this._npcImage.sprite == null)
                {
                    var throbber = Instantiate(this._throbber);
                    throbber.transform.SetParent(_elementsContainer, false);
                    throbber.transform.position = _npcImage.transform.position + new Vector3(0f, _npcImage.rectTransform.sizeDelta.y / 2f);
                    _throbber.gameObject.SetActive(true);
                }
                else
                {
                    _throbber.SetActive(false);
                    this._сlonedImageNpc = Instantiate(this._npcImage);
                    // The portrait goes under _npcMask rather than _elementsContainer, so
                    // ClearPrevious leaves it in place across steps.
                    this._сlonedImageNpc.transform.SetParent(_npcMask, false);
                    this._сlonedImageNpc.transform.position = this._npcImage.transform.position;
                    // Clearing the material makes the clone render with the default UI material.
                    this._сlonedImageNpc.material = null;
                }
            }
        }

        private bool PerformStep()
        {
            // The free-tourney check runs again before each step, so if the next tourney becomes
            // free mid-tutorial, the next click ends it.
            if (this._currentStep < 0 || this._currentStep >= this._steps.Count || CannotStartByCustomReasons())
            {
                FinishTutorial();
                return false;
            }

            this._steps[this._currentStep]();

            return true;
        }

        void ClearPrevious()
        {
            // Unparents every clone placed by earlier steps, along with any throbber clone; the
            // objects are not destroyed.
            this._elementsContainer.DetachChildren();
        }

        public void OnClick()
        {
            this._currentStep++;

            if (PerformStep())
            {
                // The tooltip animator is reset and replayed only when a step actually ran, not
                // after FinishTutorial.
                _tooltipAnimation.Rebind();
                _tooltipAnimation.StopPlayback();
                _tooltipAnimation.Play("TutorialPortalAnimation");
            }
        }


    }
}
