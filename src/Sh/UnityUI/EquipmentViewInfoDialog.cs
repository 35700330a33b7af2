/*
 * Shows the details of one stored equipment view and lets the player preview it, apply it, share
 * it or disenchant it. Init opens the dialog with no unit and an optional fake unit preview.
 * InitWithUnit binds a real unit, so Use can look for a candidate item and View can push the look
 * to an open UnitInfoDialog. Both paths run InitInner, which fills the labels, spawns one slot and
 * stores a single visual in _equipmentViewVisual for the preview and UnitInfoDialog to share.
 * SetViewNow switches between the normal and viewing states, and the click handlers re-check a use
 * candidate or disenchant validity right before acting.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Animations;
using Sh.Restrictions;
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.Units;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class EquipmentViewInfoDialog : BaseDialog, IDialogWithBottomContent
    {
        #region serialize fields
        [SerializeField]
        private Text _titleLabel;
        [SerializeField]
        private Text _shortDescriptionLabel;
        [SerializeField]
        private RectTransform _equipmentViewSlotTransform;
        [SerializeField]
        private InventoryItem _equipmentViewSlotPrefab;
        [SerializeField]
        private Text _descriptionLabel;
        [SerializeField]
        private Text _viewEquipmentDescription;
        [SerializeField]
        private Button _useButton;
        [SerializeField]
        private Button _viewButton;
        [SerializeField]
        private Button _cancelViewButton;
        [SerializeField]
        private VerticalLayoutGroup _dialogLayout;
        [SerializeField]
        private GameObject _buttonsHolder;
        [SerializeField]
        private RawImage _background;
        [SerializeField]
        private Texture _defaultBackgroundTexture;
        [SerializeField]
        private Texture _highlightBackgroundTexture;
        [SerializeField]
        private RectTransform _unitTransform;
        [SerializeField]
        private GameObject _gradient;
        [SerializeField]
        private RectTransform _customContentHolder;

        [Header("Unit preview")]
        [SerializeField]
        private RectTransform _unitPreviewOffState;
        [SerializeField]
        private RectTransform _unitPreviewOnState;
        [SerializeField]
        private RectTransform _unitPreview;
        [SerializeField]
        private EquipmentViewUnitRenderer _fakeUnitRenderer;
        [SerializeField]
        private GameObject _shareButton;
        [SerializeField]
        private GameObject _disenchantButton;
        #endregion

        /// <summary>
        /// Null when the dialog was opened through Init; most branches below use this to choose
        /// between the real-unit and fake-preview behaviour.
        /// </summary>
        private StoredEquipmentView _equipmentView;
        private Unit _unit;
        /// <summary>
        /// Set only by Init. InitWithUnit leaves it untouched, so the fake preview tween and the
        /// gender switch stay inert for real units.
        /// </summary>
        private bool _withFakeUnitPreview;

        /// <summary>
        /// After InitInner it holds exactly one entry, built from _equipmentView. The fake renderer
        /// receives the list and PerformUnitFakeView reads index 0.
        /// </summary>
        private readonly List<IEquipmentVisual> _equipmentViewVisual = new List<IEquipmentVisual>();

        private ShareToChatDialogButtons _shareButtonsType;

        public void Init(StoredEquipmentView equipmentView, bool withFakeUnit, bool withShareAndUseButtons, ShareToChatDialogButtons shareButtonsType)
        {
            // InitInner already calls SetViewNow(false), and that call sees the previous value of
            // _withFakeUnitPreview because the flag is assigned only after it.
            InitInner(equipmentView, null, withShareAndUseButtons, shareButtonsType);

            _withFakeUnitPreview = withFakeUnit;
            if (withFakeUnit)
            {
                _unitPreview.gameObject.SetActive(true);
                // The preview always starts as male; the gender toggles call OnMaleChoose and
                // OnFemaleChoose later to switch it.
                _fakeUnitRenderer.SelectGender(Sex.MALE, _equipmentViewVisual);
            }
            else
            {
                _unitPreview.gameObject.SetActive(false);
                // Without a preview there is nothing beside the item, so the layout is moved to
                // its anchor point.
                CenterEquipmentView();
            }

            // Stays hidden until SetCustomContent is called.
            _customContentHolder.gameObject.SetActive(false);
        }

        public void InitWithUnit(StoredEquipmentView equipmentView, Unit unit, ShareToChatDialogButtons shareButtonsType)
        {
            // Share, disenchant and use buttons are always offered when a real unit is present.
            InitInner(equipmentView, unit, true, shareButtonsType);
        }

        private void InitInner(StoredEquipmentView equipmentView, Unit unit, bool withShareAndUseButtons, ShareToChatDialogButtons shareButtonsType)
        {
            _shareButtonsType = shareButtonsType;

            _equipmentView = equipmentView;
            _equipmentViewVisual.Clear();
            _equipmentViewVisual.Add(new EquipmentViewVisual(_equipmentView));
            _unit = unit;

            _titleLabel.text = equipmentView.GetName();
            _shortDescriptionLabel.text = Localization.Get("LID.EquipmentView");

            // A new slot is instantiated under the slot transform on each call.
            InventoryItem slot = Instantiate(_equipmentViewSlotPrefab, _equipmentViewSlotTransform, false);
            RectTransform slotRectTransform = slot.GetComponent<RectTransform>();
            // Zero offsets make the slot's edges sit exactly on its anchors inside the holder.
            slotRectTransform.offsetMin = slotRectTransform.offsetMax = Vector2.zero;
            slot.SetSlot(equipmentView, _unit == null);
            slot.SetInteractable(false);

            _descriptionLabel.text = _equipmentView.GetDescription();

            string forbiddenReason;
            // The use button looks disabled unless a candidate item exists. With no unit the
            // candidate is always null, so it is always greyed out in that case.
            Desaturation.SetEnabled(_useButton.gameObject, GetCandidateToUseEquipmentView(out forbiddenReason) == null);
            // Resets to the non-viewing state: the View button is shown and the default background
            // is used.
            SetViewNow(false);

            _shareButton.SetActive(withShareAndUseButtons);
            // Disenchant is offered only when the other action buttons are and the view currently
            // passes ValidateCanDisenchant.
            _disenchantButton.SetActive(withShareAndUseButtons && equipmentView.AsDisenchantable().ValidateCanDisenchant());
            _useButton.gameObject.SetActive(withShareAndUseButtons);
            _viewEquipmentDescription.gameObject.SetActive(true);

            // The role line below the description comes from the weapon sub-roles, else from the
            // armor type, else the line is hidden.
            if (equipmentView.GetCustomEquipmentTier().HasWeaponRole)
            {
                if (!equipmentView.GetEquipmentView().ExtendedAnimationsNullOrEmpty)
                {
                    // Localized sub-role names are joined with ", " and the trailing separator is
                    // cut off. For example, two entries A and B build "A, B, ", and removing the
                    // last two characters leaves "A, B". The emptiness check above guarantees at
                    // least one entry.
                    string strings = string.Empty;
                    ReadOnlyCollection<global::Sh.Settings.EquipmentView.Types.ExtendedWeaponData> list = equipmentView.GetEquipmentView().ExtendedAnimationsList;
                    foreach(global::Sh.Settings.EquipmentView.Types.ExtendedWeaponData extendedWeapon in list)
                    {
                        string uniqueWepon = GetEquipmentViewRoleText(extendedWeapon.WeaponSubRole.ToString());
                        strings = strings + uniqueWepon + ", ";
                    }

                    strings = strings.Substring(0, strings.Length - 2);
                    _viewEquipmentDescription.text = GetEquipmentViewText(strings);
                }
                else
                {
                    var subRole = equipmentView.GetCustomEquipmentTier().WeaponSubRole;
                    _viewEquipmentDescription.text = GetEquipmentViewText(GetEquipmentViewRoleText(subRole.ToString()));
                }
            }
            else if (equipmentView.GetCustomEquipmentTier().HasArmorType)
            {
                var armorType = equipmentView.GetCustomEquipmentTier().ArmorType;
                _viewEquipmentDescription.text = GetEquipmentViewText(GetEquipmentViewRoleText(armorType.ToString()));
            }
            else
            {
                _viewEquipmentDescription.gameObject.SetActive(false);
            }
        }

        public override global::Sh.UnityUI.GuiSystem.DialogBackgroundType GetShadowBackgroundType()
        {
            return global::Sh.UnityUI.GuiSystem.DialogBackgroundType.Transparent;
        }

        /// <summary>
        /// Returns the unit's item that can take this view, or null. forbiddenReason carries a
        /// localization key explaining a refusal. Without a unit the key always asks to select a
        /// unit.
        /// </summary>
        private UnitEquipment GetCandidateToUseEquipmentView(out string forbiddenReason)
        {
            if (_unit == null)
            {
                forbiddenReason = "LID.EquipmentView.SelectUnit";
                return null;
            }

            return _unit.GetEquipmentContainer().GetCandidateToUseCustomView(_equipmentView, out forbiddenReason);
        }

        /// <summary>
        /// Shared entry point for the View and Cancel buttons and for initialisation. It swaps
        /// which of the two buttons is visible and then dispatches on whether a real unit is bound.
        /// </summary>
        private void SetViewNow(bool viewNow)
        {
            _viewButton.gameObject.SetActive(!viewNow);
            _cancelViewButton.gameObject.SetActive(viewNow);
            // The highlight texture is used only in viewing mode with a real unit; every other
            // case falls back to the default texture.
            _background.texture = viewNow && _unit != null ? _highlightBackgroundTexture : _defaultBackgroundTexture;

            if (_unit != null)
            {
                HandleSetViewNowWithUnit(viewNow);
            }
            else
            {
                HandleSetViewNowWithoutUnit(viewNow);
            }
        }

        private void HandleSetViewNowWithUnit(bool viewNow)
        {
            // The uv rect only needs recomputing when viewing turns on; turning it off just
            // restores the default texture above.
            if (viewNow)
            {
                PerformUnitHighlight();
            }

            // Called in both directions: true sends the visual, false sends null so UnitInfoDialog
            // drops the previewed look.
            PerformUnitFakeView(viewNow);
        }

        /// <summary>
        /// Maps the highlight texture onto the unit's rectangle. u = -left/width and the uv width =
        /// Screen.width/width, so the texture's 0..1 range lines up with the unit rect when the
        /// background spans the screen and corners are in screen pixels. Example: corners (100,200)
        /// to (300,600) on a 1080x1920 screen give source (200,400) and a uvRect of (-0.5, -0.5,
        /// 5.4, 4.8).
        /// </summary>
        private void PerformUnitHighlight()
        {
            Vector3[] corners = new Vector3[4];
            _unitTransform.GetWorldCorners(corners);
            var source = (Vector2)(corners[2] - corners[0]);
            var bottomLeft = (Vector2)corners[0];
            float xx = -bottomLeft.x / source.x;
            float yy = -bottomLeft.y / source.y;
            float ww = Screen.width / source.x;
            float hh = Screen.height / source.y;

            _background.uvRect = new Rect(xx, yy, ww, hh);
        }

        private void PerformUnitFakeView(bool enableFakeView)
        {
            // Does nothing unless a UnitInfoDialog is the active dialog; the first and only visual
            // is passed when enabling.
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<UnitInfoDialog>(dialog => dialog.PerformUnitFakeView(enableFakeView ? _equipmentViewVisual[0] : null));
        }

        private void HandleSetViewNowWithoutUnit(bool viewNow)
        {
            if (!_withFakeUnitPreview)
            {
                return;
            }

            // Slides the fake preview between the off and on anchor positions over 0.5 seconds.
            TweenPosition tween = TweenPosition.Begin(_unitPreview.gameObject, 0.5f, viewNow ? _unitPreviewOnState.position : _unitPreviewOffState.position, true);
            tween.method = UITweener.Method.EaseOut;
        }

        private void PerformSelectGenderOfFakeUnit(Sex sex)
        {
            if (!_withFakeUnitPreview)
            {
                return;
            }

            _fakeUnitRenderer.SelectGender(sex, _equipmentViewVisual);
        }

        private void CenterEquipmentView()
        {
            (_dialogLayout.transform as RectTransform).anchoredPosition = Vector2.zero;
        }

        /// <summary>
        /// Shows the gradient, hides the action buttons and reparents content into the holder.
        /// Passing false keeps the content's local layout values rather than its world position.
        /// </summary>
        public void SetCustomContent(Transform content)
        {
            _customContentHolder.gameObject.SetActive(true);
            _gradient.SetActive(true);
            _buttonsHolder.SetActive(false);
            content.SetParent(_customContentHolder.transform, false);
        }

        /// <summary>
        /// The key is built from the lowercased enum name. A value whose ToString is "Xyz" gives
        /// "LID.EquipmentView.Weapon.SubRole.xyz". Armor types use the same weapon sub-role prefix.
        /// </summary>
        private string GetEquipmentViewRoleText(string subRoleString)
        {
            string localizationKey = "LID.EquipmentView.Weapon.SubRole." + subRoleString.ToLower();
            return Localization.Get(localizationKey);
        }

        private string GetEquipmentViewText(string subRoleString)
        {
            // Passes the role text as the argument of the "LID.EquipmentView.Weapon.SubRole"
            // entry.
            return Localization.Get("LID.EquipmentView.Weapon.SubRole", subRoleString);
        }

        #region Unity

        protected void Awake()
        {
            // Places the preview at its off position so it matches the non-viewing state that
            // InitInner sets.
            _unitPreview.position = _unitPreviewOffState.position;
        }

        protected void OnDestroy()
        {
            // Clears any look this dialog pushed onto an active UnitInfoDialog, so it is not left
            // showing after this dialog is destroyed.
            if (_unit != null)
            {
                Main.Instance.GuiManager.TryPerformActionOnActiveDialog<UnitInfoDialog>(dialog => dialog.PerformUnitFakeView(null));
            }
        }

        #endregion

        public void OnShareClicked()
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<Sh.UnityUI.Dialogs.ShareToChat.ShareToChatDialog>();
            // Shares the view's settings data together with the button layout captured at init.
            dialog.Init(new ShareEquipmentViewController(_equipmentView.GetEquipmentView(), _shareButtonsType));
        }

        public void OnUseClicked()
        {
            string forbiddenReason;
            // The candidate is rebuilt at click time rather than relying on the greyed-out state.
            // Any null candidate or non-empty reason shows the localized reason and stops.
            if (GetCandidateToUseEquipmentView(out forbiddenReason) == null || !string.IsNullOrEmpty(forbiddenReason))
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get(forbiddenReason));
                return;
            }

            ConfirmEquipmentViewDialog dialog = Main.Instance.GuiManager.ShowDialog<ConfirmEquipmentViewDialog>();
            // The confirmation dialog receives both the view and the unit and takes over from
            // here, so this dialog hides itself.
            dialog.Init(_equipmentView, _unit);

            Hide();
        }

        public void OnViewClicked()
        {
            SetViewNow(true);
        }

        public void OnCancelViewClicked()
        {
            SetViewNow(false);
        }

        public void OnMaleChoose(bool value)
        {
            // Toggle callbacks also fire when a toggle turns off; only the newly selected option
            // acts.
            if (value)
            {
                PerformSelectGenderOfFakeUnit(Sex.MALE);
            }
        }

        public void OnFemaleChoose(bool value)
        {
            if (value)
            {
                PerformSelectGenderOfFakeUnit(Sex.FEMALE);
            }
        }

        public void OnDisenchantClicked()
        {
            if (!_equipmentView.AsDisenchantable().ValidateCanDisenchant())
            {
                Sh.Utils.Log.Logger.Error("EquipmentViewInfoDialog.OnDisenchantClicked ValidateCanDisenchant return false!");
                return;
            }
            
            var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();

            // Asks about disenchanting a quantity of 1, matching the single disenchant performed
            // in PerformDisenchant.
            dialog.InitYesNoDialog(Localization.Get("LID.Attention"),
                                   _equipmentView.AsDisenchantable().GetDisenchantLocalizedQuestion(1),
                                   Localization.Get("LID.Yes"),
                                   Localization.Get("LID.No"));

            // The answer arrives later through this callback.
            dialog.OnYesNo = PerformDisenchant;
        }

        private void PerformDisenchant(bool ok)
        {
            if (!ok)
            {
                return;
            }

            // Validity is checked again when the answer comes in, because the state can change
            // while the question is open.
            if (!_equipmentView.AsDisenchantable().ValidateCanDisenchant())
            {
                Sh.Utils.Log.Logger.Error("EquipmentViewInfoDialog.PerformDisenchant ValidateCanDisenchant return false!");
                return;
            }
            
            _equipmentView.AsDisenchantable().PerformDisenchant(1);

            Hide(false);
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Craft.Disenchant.EquipmentView.Complete"));
        }
    }
}
