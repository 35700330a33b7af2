/*
 * Shows a unit during its childhood: a portrait of a cloned copy, the unit's name and a progress
 * bar. The portrait comes from the scene's portraits camera, which renders the clone into a
 * temporary 512x512 render texture shown by a RawImage. OnDestroy undoes this by removing the
 * clone and detaching and releasing the texture. Init must run before the first Update, because
 * Update reads the childhood component that Init stores. Renaming starts with the edit button, and
 * the name is checked, filtered and sent to the server when it is submitted.
 */
using System;
using Sh.Animations;
using Sh.ServerInteraction;
using Sh.UI;
using Sh.Units;
using Sh.Utils.Log;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ChildInfoDialog : BaseDialog
    {
        [SerializeField]
        private RawImage _animationImage;

        [SerializeField]
        private InputField _unitName;

        [SerializeField]
        private ValueProgressBar _childhoodProgress;

        [SerializeField]
        private Button _editButton;

        private Unit _unit;

        private ChildhoodComponent _childhood;

        private GameObject _animationClone;

        /// <summary>
        /// The name field is disabled here, so it stays read-only until OnEditButtonClick turns it
        /// on.
        /// </summary>
        protected void Awake()
        {
            _unitName.enabled = false;
        }

        public void Init(Unit unit)
        {
            _unit = unit;
            _childhood = unit.GetChildhood();
            _unitName.text = unit.UnitName;
            CreateAnimation();
            // The edit button is shown only when Game.IsOurNormalLocation() returns true.
            _editButton.gameObject.SetActive(Game.IsOurNormalLocation());
            // This call places the edit button next to the name that was just set.
            OnUnitNameChanged();
        }

        /// <summary>
        /// The bar is refreshed every frame from the childhood's total and current durations.
        /// </summary>
        private void Update()
        {
            _childhoodProgress.SetProgress(_childhood.GetTotalDuration(), _childhood.GetCurrentDuration());
        }

        private void CreateAnimation()
        {
            _animationImage.texture = ShowUnitAnimation();
            _animationImage.rectTransform.sizeDelta = new Vector2(512f, 512f);
        }

        private void OnDestroy()
        {
            // The dialog deselects the unit's visual controller when it closes.
            if (_unit != null)
            {
                _unit.VisualController.Deselect();
            }
            if (_animationClone != null)
            {
                UnityEngine.Object.Destroy(_animationClone);
            }
            Camera portraitsCamera = Main.Instance.SceneController.PortraitsCamera;
            if (!(portraitsCamera == null))
            {
                portraitsCamera.targetTexture = null;
                portraitsCamera.enabled = false;
                RenderTexture.active = null;
                RenderTexture renderTexture = _animationImage.texture as RenderTexture;
                if (!(renderTexture == null))
                {
                    RenderTexture.ReleaseTemporary(renderTexture);
                    RenderTexture.active = null;
                    renderTexture.Release();
                }
            }
        }

        /// <summary>
        /// The dummy clone, not the real unit, is refreshed, turned left, put on the Portraits
        /// layer and moved 0.6 units down before one manual render. The camera is then left
        /// enabled, so it keeps drawing into the same texture. The orthographic size of 0.85 is set
        /// after that first render, so it applies from later frames.
        /// </summary>
        private RenderTexture ShowUnitAnimation()
        {
            Camera portraitsCamera = Main.Instance.SceneController.PortraitsCamera;
            portraitsCamera.clearFlags = CameraClearFlags.Color;
            Unit clone = UnitsManager.CloneDummy(_unit, true);
            _animationClone = clone.gameObject;
            clone.VisualController.RefreshSkin();
            _animationClone.layer = LayerMask.NameToLayer("Portraits");
            ISpineAnimation skeletonAnimation = clone.SkeletonAnimation;
            skeletonAnimation.SetDirection(AnimationDirection.LEFT);
            skeletonAnimation.ForceUpdateAnimation();
            _animationClone.transform.localPosition += new Vector3(0f, -0.6f);
            RenderTexture temporary = RenderTexture.GetTemporary(512, 512);
            RenderTexture.active = temporary;
            portraitsCamera.targetTexture = RenderTexture.active;
            portraitsCamera.Render();
            portraitsCamera.enabled = true;
            portraitsCamera.orthographicSize = 0.85f;
            return portraitsCamera.targetTexture;
        }

        /// <summary>
        /// The button stays non-interactable until a valid new name is accepted in
        /// OnUnitNameSubmitted.
        /// </summary>
        public void OnEditButtonClick()
        {
            _editButton.interactable = false;
            _unitName.enabled = true;
            _unitName.caretPosition = 0;
            _unitName.selectionFocusPosition = 0;
            _unitName.ActivateInputField();
            _unitName.Select();
        }

        /// <summary>
        /// The name is trimmed, passed through the bad-word filter and written back to the field.
        /// If the result matches the current name, nothing else happens, and the field stays
        /// editable.
        /// </summary>
        public void OnUnitNameSubmitted()
        {
            if (!_unitName.isActiveAndEnabled)
            {
                Sh.Utils.Log.Logger.Warning("ChildInfoDialog.OnUnitNameSubmitted unitName is null or not active. Probably dialog is under deconstruction");
                return;
            }
            string text = BadWordsFilter.ReplaceBadWords(_unitName.text.Trim());
            _unitName.text = text;
            if (!(text == _unit.UnitName))
            {
                text = text.Trim(' ');
                // If the name is shorter than GameSettings.UnitNameMinCharactersCount, the player
                // sees a message and the field goes back to the stored name. The field also stays
                // editable so the player can try again.
                if (text.Length < GameSettings.UnitNameMinCharactersCount)
                {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.UnitName.CharactersLimit", GameSettings.UnitNameMinCharactersCount));
                    _unitName.text = _unit.UnitName;
                }
                else
                {
                    // An accepted name is set on the local unit before UnitNameCommand.Send sends
                    // it, and editing then ends.
                    _unit.UnitName = _unitName.text;
                    UnitNameCommand.Send(_unit.Id, text);
                    _unitName.enabled = false;
                    _editButton.interactable = true;
                }
            }
        }

        /// <summary>
        /// Strips spaces from the name and puts the edit button just right of the text, limited to
        /// a maximum x position.
        /// </summary>
        public void OnUnitNameChanged()
        {
            string text = _unitName.text;
            text = text.Trim(' ');
            _unitName.text = text;
            RectTransform editButtonRect = _editButton.GetComponent<RectTransform>();
            // x = half the text's preferred width + button width + 5. For example, a width of 200
            // and a 40-wide button give 100 + 40 + 5 = 145.
            editButtonRect.anchoredPosition = new Vector2(_unitName.textComponent.preferredWidth / 2f + editButtonRect.sizeDelta.x + 5f, editButtonRect.anchoredPosition.y);
            // The limit is the placeholder rect's absolute x plus the button width. For a rect x
            // of -150, the limit is 190, so 145 stays as it is.
            float maxX = Mathf.Abs(_unitName.placeholder.rectTransform.rect.x) + editButtonRect.sizeDelta.x;
            if (editButtonRect.anchoredPosition.x > maxX)
            {
                editButtonRect.anchoredPosition = new Vector2(maxX, editButtonRect.anchoredPosition.y);
            }
        }
    }
}
