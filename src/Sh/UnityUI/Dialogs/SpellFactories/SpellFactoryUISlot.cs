/*
 * A reusable spell slot widget that takes on one of the SlotType roles through an InitAs call.
 * Each such call sets which of the shared child objects show (locked panel, empty battle frame,
 * spell icon, lock icon, progress bar, counter) and stores the click action. OnPointerUp runs that
 * action only when no drag has started and the pointer is still over the slot. Every InitAs call
 * turns dragging off, so callers call EnableDrag afterwards and pass callbacks that pick valid
 * targets and react to drag start, drag end and drops on empty space. While dragging, the closest
 * valid target glows, and the glow is cleared when the drag finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms.SpellFactory;
using Sh.Settings;
using Sh.UI;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
    public class SpellFactoryUISlot : DragItemBase
    {
        /// <summary>
        /// The role an InitAs call gives the slot. Portal spells also report Ready, and filled and
        /// empty battle slots both report Battle.
        /// </summary>
        public enum SlotType
        {
            LockedBattle,
            Battle,
            Build,
            Ready,
            Queue,
            Use,
            Info,
        }

        #region Init

        /// <summary>
        /// Root of the normal slot visuals. Only locked battle slots hide it, and
        /// _smallLockedSlotGameObject shows in its place.
        /// </summary>
        [SerializeField] private GameObject _unlockedGameObject;

        [SerializeField] private GameObject _smallLockedSlotGameObject;

        [SerializeField] private GameObject _emptyBattleSlot;
        [SerializeField] private GameObject _full;
        [SerializeField] private Image _icon;
        [SerializeField] private GameObject _lockedIcon;
        /// <summary>
        /// Each InitAs call picks one of the two colors below. Battle and build slots always use
        /// the selected color.
        /// </summary>
        [SerializeField] private Image _frame;
        [SerializeField] private Color _deselectedFrameColor;
        [SerializeField] private Color _selectedFrameColor;

        [SerializeField] private GameObject _progressBar;
        [SerializeField] private Text _progressBarLabel;
        /// <summary>
        /// Its width is set through anchorMax.x in SetProgressBarValue.
        /// </summary>
        [SerializeField] private RectTransform _progressBarImage;

        [SerializeField] private Animator _animator;

        /// <summary>
        /// Shown on a target slot while another slot is dragged over it and may be dropped there.
        /// </summary>
        [SerializeField] private GameObject _selectedGlow;

        /// <summary>
        /// Shown only for counts of 2 or more (see SetCount).
        /// </summary>
        [SerializeField] private GameObject _counterObject;
        [SerializeField] private Text _counterText;

        /// <summary>
        /// Run on a click. When null, a click does nothing; portal and use slots set it to null.
        /// </summary>
        private Action _onClick;
        private ISpellProvider _spell;
        /// <summary>
        /// When the slot changes type, the value from the previous battle init stays here. It is
        /// read only through BattleSlotIndex, which checks Type.
        /// </summary>
        private int _battleSlotIndex;

        public SlotType Type { get; private set; }

        /// <summary>
        /// For any slot that is not Battle, including LockedBattle, this logs an error and returns
        /// -1. Filled and empty battle slots both pass the check.
        /// </summary>
        public int BattleSlotIndex
        {
            get
            {
                if (Type != SlotType.Battle)
                {
                    Logger.Error("BattleSlotIndex is valid only for SlotType.Battle");
                    return -1;
                }

                return _battleSlotIndex;
            }
        }

        /// <summary>
        /// Locked battle and empty battle slots clear _spell, so for them this logs an error and
        /// returns -1.
        /// </summary>
        public int SpellId
        {
            get
            {
                if (_spell == null)
                {
                    Logger.Error("SpellId spell is null");
                    return -1;
                }

                return _spell.GetId();
            }
        }
        
        

        /// <summary>
        /// Hiding the whole unlocked tree covers every other visual, so no other child is toggled
        /// here. SetCount(1) hides the counter, and clicks go to the handler's locked-slot method.
        /// </summary>
        public void InitAsLockedBattleSlot(ISpellFactoryUISlotHandler handler)
        {
            DisableDrag();
            _spell = null;
            Type = SlotType.LockedBattle;

            _unlockedGameObject.SetActive(false);
            SetCount(1);
            _smallLockedSlotGameObject.SetActive(true);

            _onClick = handler.ClickOnLockedBattleSlot;
        }

        /// <summary>
        /// The spell provider is looked up by slot.SpellId, and its icon name feeds the icon
        /// sprite. dragDropFunction is passed to the base class through SetDropAction.
        /// </summary>
        public void InitAsBattleSlot(SpellSlot slot, Action onClick, int battleSlotIndex,
            Func<DragItemBase, DragItemBase, bool> dragDropFunction)
        {
            _battleSlotIndex = battleSlotIndex;
            SetDropAction(dragDropFunction);

            Type = SlotType.Battle;

            DisableDrag();

            _spell = DataHelper.Spells.GetSpellProvider(slot.SpellId);


            _frame.color = _selectedFrameColor;

            _emptyBattleSlot.SetActive(false);
            _full.SetActive(true);
            _lockedIcon.SetActive(false);
            _progressBar.SetActive(false);

            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(_spell.GetIcon());

            _smallLockedSlotGameObject.SetActive(false);
            _unlockedGameObject.SetActive(true);

            SetCount(1);
            _onClick = onClick;
        }

        /// <summary>
        /// Same layout as a filled battle slot, but it shows the empty frame instead of the icon.
        /// _spell is cleared, so SpellId reports -1.
        /// </summary>
        public void InitAsEmptyBattleSlot(Action onClick, int battleSlotIndex,
            Func<DragItemBase, DragItemBase, bool> dragDropFunction)
        {
            _spell = null;
            _battleSlotIndex = battleSlotIndex;
            SetDropAction(dragDropFunction);

            Type = SlotType.Battle;

            DisableDrag();

            _frame.color = _selectedFrameColor;

            _emptyBattleSlot.SetActive(true);
            _full.SetActive(false);
            _lockedIcon.SetActive(false);
            _progressBar.SetActive(false);

            _smallLockedSlotGameObject.SetActive(false);
            _unlockedGameObject.SetActive(true);

            SetCount(1);
            _onClick = onClick;
        }

        /// <summary>
        /// A spell that is not unlocked shows the lock icon and switches this slot's images to the
        /// desaturate material.
        /// </summary>
        public void InitAsBuildSlot(Spell spell, bool isUnlocked, Action onClick)
        {
            _spell = DataHelper.Spells.GetSpellProvider(spell.Id);
            Type = SlotType.Build;

            DisableDrag();
            _frame.color = _selectedFrameColor;
            _emptyBattleSlot.SetActive(false);

            _full.SetActive(true);

            _lockedIcon.SetActive(!isUnlocked);
            _progressBar.SetActive(false);
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(_spell.GetIcon());

            _smallLockedSlotGameObject.SetActive(false);

            SetDesaturation(!isUnlocked);

            _unlockedGameObject.SetActive(true);

            SetCount(1);
            _onClick = onClick;
        }

        /// <summary>
        /// Looks up the provider by spell.Id and hands it to the overload below.
        /// </summary>
        public void InitAsReadySpell(Spell spell, Action onClick, int count, bool usedInBattle,
            Func<DragItemBase, DragItemBase, bool> dragDropFunction)
        {
            InitAsReadySpell(DataHelper.Spells.GetSpellProvider(spell.Id), onClick, count, usedInBattle, dragDropFunction);
        }

        /// <summary>
        /// The frame color tells whether the spell is already used in battle. The count goes to
        /// SetCount, so 3 shows a counter with text "3" and 1 hides the counter.
        /// </summary>
        public void InitAsReadySpell(ISpellProvider spell, Action onClick, int count, bool usedInBattle,
            Func<DragItemBase, DragItemBase, bool> dragDropFunction)
        {
            _spell = spell;
            Type = SlotType.Ready;

            DisableDrag();
            SetDropAction(dragDropFunction);

            _frame.color = usedInBattle ? _selectedFrameColor : _deselectedFrameColor;

            _emptyBattleSlot.SetActive(false);
            _full.SetActive(true);
            _lockedIcon.SetActive(false);
            _progressBar.SetActive(false);

            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(_spell.GetIcon());

            _smallLockedSlotGameObject.SetActive(false);
            _unlockedGameObject.SetActive(true);

            SetCount(count);

            _onClick = onClick;
        }

        /// <summary>
        /// Takes only an icon name and a count. The click action and the drop action are set to
        /// null, and _spell and the frame color are not set here.
        /// </summary>
        public void InitAsPortalSpell(string spellIcon, int count)
        {
            Type = SlotType.Ready;

            DisableDrag();
            SetDropAction(null);
            
            _emptyBattleSlot.SetActive(false);
            _full.SetActive(true);
            _lockedIcon.SetActive(false);
            _progressBar.SetActive(false);
            
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(spellIcon);
            
            _smallLockedSlotGameObject.SetActive(false);
            _unlockedGameObject.SetActive(true);
            
            SetCount(count);

            _onClick = null;
        }

        /// <summary>
        /// The caller chooses the frame color and the desaturation. onClick may be omitted, which
        /// leaves clicks inert.
        /// </summary>
        public void InitAsInfo(Spell spell, bool useSelectedFrame, bool desaturated, Action onClick = null)
        {
            _spell = DataHelper.Spells.GetSpellProvider(spell.Id);
            Type = SlotType.Info;

            DisableDrag();
            _frame.color = useSelectedFrame ? _selectedFrameColor : _deselectedFrameColor;
            _emptyBattleSlot.SetActive(false);

            _full.SetActive(true);

            _lockedIcon.SetActive(false);
            _progressBar.SetActive(false);
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(_spell.GetIcon());

            _smallLockedSlotGameObject.SetActive(false);

            _unlockedGameObject.SetActive(true);

            SetCount(1);

            SetDesaturation(desaturated);

            _onClick = onClick;
        }

        /// <summary>
        /// The caller decides whether the progress bar shows, and then fills it through
        /// SetProgressBarValue.
        /// </summary>
        public void InitAsQueueItem(Spell spell, bool showProgressbar, Action onClick)
        {
            _spell = DataHelper.Spells.GetSpellProvider(spell.Id);
            Type = SlotType.Queue;

            DisableDrag();
            _frame.color = _deselectedFrameColor;

            _emptyBattleSlot.SetActive(false);
            _full.SetActive(true);
            _lockedIcon.SetActive(false);
            _progressBar.SetActive(showProgressbar);
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(_spell.GetIcon());
            _smallLockedSlotGameObject.SetActive(false);
            _unlockedGameObject.SetActive(true);

            SetCount(1);
            _onClick = onClick;
        }

        /// <summary>
        /// No click action is stored. SpellFactoryUIUseBlock.Show turns dragging on right after
        /// this call.
        /// </summary>
        public void InitAsUseSlot(Spell spell)
        {
            _spell = DataHelper.Spells.GetSpellProvider(spell.Id);
            Type = SlotType.Use;

            DisableDrag();
            _scaleValue = 1.1f;
            _frame.color = _deselectedFrameColor;

            _emptyBattleSlot.SetActive(false);
            _full.SetActive(true);
            _lockedIcon.SetActive(false);
            _progressBar.SetActive(false);
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(_spell.GetIcon());
            _smallLockedSlotGameObject.SetActive(false);
            _unlockedGameObject.SetActive(true);

            SetCount(1);
            _onClick = null;
        }

        /// <summary>
        /// Any count below 2, including 0 and negatives, hides the counter. Otherwise the number is
        /// formatted through StringUtils.FormatInt.
        /// </summary>
        public void SetCount(int count)
        {
            if (count < 2)
            {
                _counterObject.SetActive(false);
                return;
            }

            _counterObject.SetActive(true);
            _counterText.text = StringUtils.FormatInt(count);
        }

        #endregion

        #region Drag and drop

        /// <summary>
        /// Calls from the slot: OnBeginDrag from CreateDraggedItem, OnEndDrag from
        /// FinishDragIfWasStarted, CanDragToTarget from IsItemDragDoneSuccess, and DropToNothing
        /// from DragDone.
        /// </summary>
        public interface IDragCallbacks
        {
            void OnBeginDrag(SpellFactoryUISlot slot);

            void OnEndDrag(SpellFactoryUISlot slot);

            bool CanDragToTarget(SpellFactoryUISlot dragged, SpellFactoryUISlot target);

            void DropToNothing(SpellFactoryUISlot slot);
        }


        private IDragCallbacks _dragCallbacks;

        /// <summary>
        /// The single slot that currently glows as a drop target, or null.
        /// </summary>
        private SpellFactoryUISlot _highlightedByDragItem;

        /// <summary>
        /// Must come after the InitAs call, because every InitAs call runs DisableDrag.
        /// </summary>
        public void EnableDrag(IDragCallbacks dragCallbacks)
        {
            _draggable = true;
            _dragCallbacks = dragCallbacks;
        }

        /// <summary>
        /// With null callbacks, IsItemDragDoneSuccess rejects every target, and begin and end
        /// notifications are skipped.
        /// </summary>
        public void DisableDrag()
        {
            _draggable = false;
            _dragCallbacks = null;
        }

        #endregion

        #region Progress bar

        /// <summary>
        /// Clamps progress to 0..1 and uses it as the right anchor. For example, 1.4 becomes 1
        /// (full), -0.2 becomes 0 (empty), and 0.25 gives a quarter width.
        /// </summary>
        public void SetProgressBarValue(float progress, string text)
        {
            progress = Mathf.Min(1, Mathf.Max(0f, progress));
            _progressBarImage.anchorMax = new Vector2(progress, _progressBarImage.anchorMax.y);
            _progressBarLabel.text = text;
        }

        #endregion

        #region Common

        private void SetDesaturation(bool desaturate)
        {
            UIUtils.SetImageMaterials(
                desaturate ? Main.Instance.MaterialsCollection.DesaturateMaterial :
                    Main.Instance.MaterialsCollection.DefaultUIMaterial, gameObject);
        }

        /// <summary>
        /// worldPositionStays false keeps the local layout values, and the anchors are then
        /// stretched to fill the parent.
        /// </summary>
        public void AlignToParent(Transform parent)
        {
            transform.SetParent(parent, false);

            var rectTransform = GetComponent<RectTransform>();
            UIUtils.SetAnchorsToFullRect(rectTransform);
        }

        /// <summary>
        /// A release that ends a drag only finishes the drag and never clicks. A click needs the
        /// event not to be dragging and the pointer still over this slot or a child, so releasing
        /// after sliding off the slot does nothing. The base handler runs last.
        /// </summary>
        public override void OnPointerUp(PointerEventData eventData)
        {
            if (IsDragStarted()) FinishDragIfWasStarted();
            else if (!eventData.dragging && _onClick != null && IsPointerUnderThisObject(eventData))
            {
                _onClick();
            }

            base.OnPointerUp(eventData);
        }

        /// <summary>
        /// With no raycast hit this logs an error and returns false. Otherwise the hit object must
        /// be this object or have a transform in GetComponentsInChildren, which also returns this
        /// object's own transform.
        /// </summary>
        private bool IsPointerUnderThisObject(PointerEventData eventData)
        {
            if (eventData.pointerCurrentRaycast.gameObject == null)
            {
                Logger.Error("SpellFactoryUISlot.IsPointerUnderThisObject no raycasted gameobject " + Type);
                return false;
            }

            return eventData.pointerCurrentRaycast.gameObject == gameObject ||
                   GetComponentsInChildren<Transform>().Contains(eventData.pointerCurrentRaycast.gameObject.transform);
        }

        /// <summary>
        /// OnPointerUp and DragDone both call this. The guard skips OnEndDrag and the highlight
        /// reset when no drag was started.
        /// </summary>
        private void FinishDragIfWasStarted()
        {
            if (!IsDragStarted()) return;

            if (_dragCallbacks != null) _dragCallbacks.OnEndDrag(this);
            ClearHighlightedItem();
        }

        public void PlaySelectedAnimation()
        {
            _animator.SetTrigger("Select");
        }

        /// <summary>
        /// Turning troubled on gives each slot its own random TroubledOffset between 0 and 1 before
        /// the Troubled bool is set.
        /// </summary>
        public void SetTroubledAnimation(bool troubled)
        {
            if (troubled) _animator.SetFloat("TroubledOffset", Random.Range(0f, 1f));
            _animator.SetBool("Troubled", troubled);
        }

        #endregion

        #region Draggable

        /// <summary>
        /// The dragged copy gets centered anchors and this slot's rect size, so it matches the slot
        /// visually. It is then placed at the pointer, and OnBeginDrag is reported.
        /// </summary>
        protected override void CreateDraggedItem(Vector2 position)
        {
            base.CreateDraggedItem(position);

            var size = RectTransform.rect.size;
            _draggedItem.RectTransform.anchorMin = new Vector2(0.5f, 0.5f);
            _draggedItem.RectTransform.anchorMax = new Vector2(0.5f, 0.5f);
            _draggedItem.RectTransform.sizeDelta = size;
            _draggedItem.CorrectPosition(position);

            if (_dragCallbacks != null) _dragCallbacks.OnBeginDrag(this);
        }

        /// <summary>
        /// Nearest first, which RefreshHighlighedItems relies on to glow the closest valid slot.
        /// </summary>
        protected override void SortTargetItems(List<DragItemBase> targetItems, DragItemBase draggedItem)
        {
            SortTargetItemsByNearest(targetItems);
        }


        /// <summary>
        /// DropToNothing fires only when the drop failed, a drag started, callbacks exist and no
        /// target item lies under the drag at all. A failed drop onto a rejected slot does not
        /// trigger it.
        /// </summary>
        protected override void DragDone(bool dragSuccess)
        {
            if (!dragSuccess && IsDragStarted() && _dragCallbacks != null && DragItemCore.GetTargetItems(this).Count == 0)
            {
                _dragCallbacks.DropToNothing(this);
            }

            FinishDragIfWasStarted();

            base.DragDone(dragSuccess);
        }

        /// <summary>
        /// The highlight is recomputed on each drag move, but only for an active, draggable drag
        /// that has a dragged copy.
        /// </summary>
        public override void OnDrag(PointerEventData eventData)
        {
            if (_dragging && _draggedItem != null && _draggable)
            {
                RefreshHighlighedItems();
            }

            base.OnDrag(eventData);
        }

        /// <summary>
        /// Takes the nearest SpellFactoryUISlot that would accept the drop. The glow moves only
        /// when that slot changes, and when no slot qualifies the old glow is just cleared.
        /// </summary>
        private void RefreshHighlighedItems()
        {
            var targets = DragItemCore.GetTargetItems(this);

            SortTargetItems(targets, _draggedItem);

            SpellFactoryUISlot firstHighlighedItem =
                targets.FirstOrDefault(item => item is SpellFactoryUISlot && IsItemDragDoneSuccess(item)) as
                    SpellFactoryUISlot;
            if (firstHighlighedItem != _highlightedByDragItem)
            {
                ClearHighlightedItem();

                if (firstHighlighedItem != null)
                {
                    _highlightedByDragItem = firstHighlighedItem;
                    _highlightedByDragItem.SetHighlightedByDrag(true);
                }
            }
        }

        /// <summary>
        /// Rejects targets that are not slots, this slot itself, and every target when no callbacks
        /// are set. Otherwise CanDragToTarget decides first, then the base check.
        /// </summary>
        protected override bool IsItemDragDoneSuccess(DragItemBase targetItem)
        {
            var spellFactoryUISlot = targetItem as SpellFactoryUISlot;

            if (spellFactoryUISlot == null || spellFactoryUISlot == this || _dragCallbacks == null ||
                !_dragCallbacks.CanDragToTarget(this, spellFactoryUISlot))
            {
                return false;
            }

            return base.IsItemDragDoneSuccess(targetItem);
        }

        private void ClearHighlightedItem()
        {
            if (_highlightedByDragItem == null) return;

            _highlightedByDragItem.SetHighlightedByDrag(false);
            _highlightedByDragItem = null;
        }

        #endregion

        private void SetHighlightedByDrag(bool value)
        {
            _selectedGlow.SetActive(value);
        }
    }
}
