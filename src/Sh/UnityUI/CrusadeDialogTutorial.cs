/*
 * Runs a four-step tutorial overlay on the crusade dialog, advancing one step per click. Start
 * builds the step list and shows the first step. Each OnClick advances _currentStep, and
 * PerformStep either runs that step or, once the index leaves the list, hides the object and sets
 * the finished flag. Every step first unparents the previous step's clones, greys out the NPC mask
 * buttons and makes sure the NPC portrait clone exists. It then sets the localized tooltip text
 * and clones the highlighted UI elements into the overlay at their on-screen positions.
 * OnDefaultPageShown must supply the start button before the fourth step, because that step clones
 * it.
 */
using System;
using System.Collections.Generic;
using Sh;
using Sh.UI;
using Sh.UnityUI.Dialogs.Crusade.Pages;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    public class CrusadeDialogTutorial : MonoBehaviour {
        [SerializeField] private RectTransform _elementsContainer;
        [SerializeField] private Text _tooltipText;
        [SerializeField] private Animator _tooltipAnimation;
        [SerializeField] private RectTransform _tooltipBack;
        [SerializeField] private RectTransform _npcMask;
        [SerializeField] private Image[] _npcMaskButton;

        [Header("ClonedElements")]
        [SerializeField] private Image _npcImage;
        [SerializeField] private Image _shopButtonIcon;
        [SerializeField] private Image _seasonButtonIcon;
        [SerializeField] private RectTransform _resourcesTransform;

        /// <summary>
        /// Set by OnDefaultPageShown and cloned only by the last step.
        /// </summary>
        private GameObject _startButton;
        /// <summary>
        /// Index into _steps. It starts at 0 and is incremented only by OnClick; any value outside
        /// the list ends the tutorial.
        /// </summary>
        private int _currentStep;
        private List<Action> _steps;
        /// <summary>
        /// The single NPC portrait clone. Once it is non-null, CreateNpcIcon creates no further
        /// clones.
        /// </summary>
        private Image _npcClone;
        private bool _isFinished;
        private readonly Color _desaturatedButtonColor = UIUtils.RgbaToColor(79, 79, 79, 255);
        private readonly Color _activeButtonColor = Color.white;

        public void StartTutorial() {
            gameObject.SetActive(true);
        }

        public bool IsFinished() {
            return _isFinished;
        }

        public void OnDefaultPageShown(CrusadePageDefault pageDefault) {
            _startButton = pageDefault.GetStartButton();
        }

        public void NpcIconLoaded() {
            // The `this != null` test uses Unity's overloaded comparison, so a destroyed component
            // does nothing. The _steps check delays the clone until Begin has built the list.
            if (this != null && gameObject.activeInHierarchy && _steps != null && _steps.Count > 0) {
                CreateNpcIcon();
            }
        }

        private void FinishTutorial() {
            _isFinished = true;
            gameObject.SetActive(false);
        }

        protected void Start() {
            // Start runs on the first frame the component is enabled, so the step list is built
            // when StartTutorial first activates the object.
            Begin();
        }

        private void Begin() {
            _tooltipBack.gameObject.SetActive(true);

            _steps = new List<Action> {
                ShowInitialHint,
                ShowLeaders,
                ShowShop,
                ShowStartButton
            };

            PerformStep();
        }

        private void ShowInitialHint() {
            ShowTooltip("LID.Crusade.Tutorial.Step1");
        }

        private void ShowLeaders() {
            ShowTooltip("LID.Crusade.Tutorial.Step2");
            CloneItem(_seasonButtonIcon.gameObject);
        }

        private void ShowShop() {
            ShowTooltip("LID.Crusade.Tutorial.Step3");
            CloneItem(_shopButtonIcon.gameObject);
            CloneItem(_resourcesTransform.gameObject);
            // ShowStep greys out every mask button before calling the step, so this step turns
            // them back to white afterwards.
            SetNpcMaskButtonColor(false);
        }

        private void SetNpcMaskButtonColor(bool desaturated) {
            foreach (var image in _npcMaskButton) {
                image.color = desaturated ? _desaturatedButtonColor : _activeButtonColor;
            }
        }

        private void ShowStartButton() {
            ShowTooltip("LID.Crusade.Tutorial.Step4");
            CloneItem(_startButton);
        }

        private void CloneItem(GameObject item) {
            // The clone is made without a parent, given centred anchors and the original's size,
            // and reparented without keeping its world position. Its world position is then
            // copied, so it lies exactly over the original on screen.
            var clone = Instantiate(item);
            var cloneTransform = (RectTransform) clone.transform;
            cloneTransform.anchorMin = new Vector2(0.5f, 0.5f);
            cloneTransform.anchorMax = new Vector2(0.5f, 0.5f);
            // sizeDelta equals the rect size only when both anchors are one point, which is why
            // the anchors are collapsed to the centre first.
            cloneTransform.sizeDelta = ((RectTransform) item.transform).rect.size;
            clone.transform.SetParent(_elementsContainer, false);
            clone.transform.position = item.transform.position;
        }

        private void ShowTooltip(string value) {
            _tooltipText.text = Localization.Get(value);
        }

        private void CreateNpcIcon() {
            // Creates the clone only after the sprite has loaded and only once. If the sprite is
            // missing, NpcIconLoaded retries later.
            if (_npcImage.sprite != null && _npcClone == null) {
                _npcClone = Instantiate(_npcImage);
                _npcMask.gameObject.SetActive(true);
                _npcClone.transform.SetParent(_npcMask, false);
                _npcClone.transform.position = _npcImage.transform.position;
                // Moving the clone to first sibling makes it draw behind the other children of the
                // mask.
                _npcClone.transform.SetAsFirstSibling();
                _npcClone.material = null;
            }
        }

        private void PerformStep() {
            // With four steps, the fourth click sets the index to 4, which ends the tutorial.
            if (_currentStep < 0 || _currentStep >= _steps.Count) {
                FinishTutorial();
            } else {
                ShowStep(_steps[_currentStep]);
            }
        }

        private void ShowStep(Action stepCallback) {
            // Greying runs before the step callback, so a step such as ShowShop can override it.
            SetNpcMaskButtonColor(true);
            ClearPrevious();
            CreateNpcIcon();
            stepCallback();
        }

        private void ClearPrevious() {
            // Unparents the previous step's clones so that only the current step's clones stay
            // inside the container.
            _elementsContainer.DetachChildren();
        }

        public void OnClick() {
            // The index is incremented before PerformStep, so a click on the last step finishes
            // the tutorial.
            ++_currentStep;
            PerformStep();
            // Rebind resets the animator state so that Play restarts the tooltip animation from
            // its start for the new step.
            _tooltipAnimation.Rebind();
            _tooltipAnimation.StopPlayback();
            _tooltipAnimation.Play("TutorialPortalAnimation");
        }
    }
}
