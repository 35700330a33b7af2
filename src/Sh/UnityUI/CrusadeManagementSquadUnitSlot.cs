/*
 * Renders one crusade squad slot and relays its clicks and drags to the callbacks it is given.
 * Init stores the slot's state and draws either a unit view (class icon, photo, backing color,
 * dead-state desaturation, health bar) or an empty placeholder. Drag start, drag end, failed drop
 * and click all go through the callbacks object passed to Init, so the owner decides what each
 * slot may do. The animator shows the "troubled" highlight while a slot is a possible target, and
 * the select trigger when a slot is picked.
 */
using Sh.Crusade;
using Sh.Heroes;
using Sh.Settings;
using Sh.UI;
using Sh.Units;
using Sh.UnityUI.ProgressBars;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class CrusadeManagementSquadUnitSlot : CrusadeManagementSlotBase
    {
        [SerializeField]
        private GameObject _classContainer = null;
        [SerializeField]
        private Image _classImage = null;
        [SerializeField]
        private RectTransform _portraitContainer = null;
        [SerializeField]
        private RawImage _photo = null;
        [SerializeField]
        private Image _back = null;
        [SerializeField]
        private Image _placeholderImage = null;
        [SerializeField]
        private BaseProgressBar _health = null;
        [SerializeField]
        private Animator _animator = null;
        /// <summary>
        /// Holds a callbacks object built with four null handlers, so a slot that has not been
        /// through Init still has a non-null object to call.
        /// </summary>
        private CrusadeManagementSlotCallbacks<CrusadeManagementSquadUnitSlot> _callbacks = new CrusadeManagementSlotCallbacks<CrusadeManagementSquadUnitSlot>(null, null, null, null);

        private static readonly Color _defaultColor = UIUtils.HexToColor("82D297");
        private static readonly Color _mercColor = UIUtils.HexToColor("475C72");
        private static readonly Color _enemyColor = UIUtils.HexToColor("ECA889");

        /// <summary>
        /// For squad slots this is the position in the squad row; for reserve slots it is the
        /// unit's key in the reserve collection.
        /// </summary>
        public int Index { get; private set; }
        public bool IsSubstitution { get; private set; }
        public CrusadeUnitWrapper Unit { get; private set; }
        public IHeroData Hero { get; private set; }
        public bool IsEnemy { get; private set; }

        /// <summary>
        /// Must be called again whenever the slot's unit changes, because the view is only redrawn
        /// here; a null unit selects the empty view.
        /// </summary>
        public void Init(int index, CrusadeUnitWrapper unit, IHeroData squadHero, bool substitution, bool isEnemy, CrusadeManagementSlotCallbacks<CrusadeManagementSquadUnitSlot> callbacks)
        {
            Index = index;
            Unit = unit;
            Hero = squadHero;
            IsSubstitution = substitution;
            IsEnemy = isEnemy;
            _callbacks = callbacks;
            if (Unit == null)
                InitEmptyView();
            else
                InitUnitView();
        }

        private void InitUnitView()
        {
            // Mercenaries take their battle class from mob settings looked up by SourceId, while
            // other units take it from their unit entry.
            BattleClassType battleClassType = Unit.IsMercenary ? DataHelper.GetMobSettings(Unit.Unit.SourceId).GetBattleClassType() : UnitEntryHelper.GetBattleClass(Unit.Unit);
            if (battleClassType == BattleClassType.NONE)
            {
                _classContainer.SetActive(false);
            }
            else
            {
                var battleClass = DataHelper.GetBattleClass(battleClassType);
                _classImage.sprite = Main.Instance.SpriteStorages.BattleClasses.GetSprite(battleClass.Icon);
                _classContainer.SetActive(true);
            }

            _placeholderImage.gameObject.SetActive(false);
            // The UV rect is reset before the photo is applied, so a crop left by an earlier unit
            // on this reused slot does not carry over.
            _photo.uvRect = new Rect(0, 0, 1, 1);
            UnitPhotoComponent.Apply(_photo, Unit.Unit, UnitPhotoSettings.Default);
            // Zeroing both offsets makes the photo fill its parent rect exactly.
            _photo.rectTransform.offsetMax = _photo.rectTransform.offsetMin = Vector2.zero;
            _photo.gameObject.SetActive(true);

            // Enemy takes precedence over mercenary, which takes precedence over default: an enemy
            // mercenary gets the enemy color.
            _back.color = IsEnemy ? _enemyColor : Unit.IsMercenary ? _mercColor : _defaultColor;
            // The photo's parent object is desaturated, not just the photo, so a dead unit greys
            // out the whole portrait group.
            Desaturation.SetDesaturated(_photo.transform.parent.gameObject, Unit.IsDead);

            _health.gameObject.SetActive(true);
            _health.SetProgress(Unit.MaxHealth, Unit.Health);
        }

        private void InitEmptyView()
        {
            _classContainer.SetActive(false);
            _placeholderImage.gameObject.SetActive(true);
            _back.color = _defaultColor;
            _photo.gameObject.SetActive(false);
            _health.gameObject.SetActive(false);
        }

        protected override void DragDone(bool dragSuccess)
        {
            _callbacks.HandleDragEnd(this);
            // Computed before base.DragDone runs, so the check uses the value _dragging had when
            // the drag ended; a failed drop is reported only if the slot was really dragging.
            var dropDone = !dragSuccess && _dragging;
            base.DragDone(dragSuccess);

            if (dropDone)
                _callbacks.HandleDropFailed(this);
        }

        public CrusadeManagementSlotTooltip ShowTooltip()
        {
            return Main.Instance.GuiManager.ShowTooltip<CrusadeManagementSlotTooltip>(GetComponentInParent<GuiBase>(), _portraitContainer.position);
        }

        public void OnClicked()
        {
            _callbacks.HandleClick(this);
        }

        protected override void CreateDraggedItem(Vector2 position)
        {
            base.CreateDraggedItem(position);
            var dragged = _draggedItem as CrusadeManagementSquadUnitSlot;
            if (dragged != null)
            {
                // The dragged copy becomes a square sized from the original's width: a slot 100
                // wide gives a 120 by 120 copy.
                dragged.RectTransform.sizeDelta = new Vector2(dragged._original.RectTransform.rect.size.x * 1.2f, dragged._original.RectTransform.rect.size.x * 1.2f);
                dragged.HideHealthbar();
            }
            _callbacks.HandleDragStart(this);
        }

        private void HideHealthbar()
        {
            _health.gameObject.SetActive(false);
        }

        public void SetTroubledAnimation(bool troubled)
        {
            if (troubled)
            {
                // A random offset in the range 0 to 1 keeps slots that start the troubled
                // animation together from pulsing in step.
                _animator.SetFloat("TroubledOffset", UnityEngine.Random.Range(0f, 1f));
            }
            _animator.SetBool("Troubled", troubled);
        }

        public void PlaySelectedAnimation()
        {
            _animator.SetTrigger("Select");
        }
    }
}
