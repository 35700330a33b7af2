/*
 * Shows one skill-tree entry as a slot with a relic or talent icon, plus marker, background and
 * active marker. It reports clicks and drag-and-drop between slots through two public delegates.
 * Init stores the data, and Refresh rebuilds every visual and the click listener from it. When a
 * drag starts, CreateDraggedItem makes a copy of the slot and raises the start delegate with the
 * item id. OnEndDrag then looks for another slot view under the pointer and passes that slot's
 * data, or null, to the end delegate. Two flags coordinate pointer events: one suppresses the
 * click that follows a drag release, and the other marks that a dragged copy exists.
 */
using Sh.Audio;
using Sh.UI;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;
using Sh.UnityUI.Dialogs.Heroes.Slots.HeroSkillTreeSlot;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Heroes
{
    public class HeroConstellationItemSlotView : DragItemBase
    {
        public delegate void OnDragDelegate(int slotId);
        /// <summary>
        /// Receives the dragged item's id and the data of the slot it was dropped on, or null when
        /// no slot was hit; a click during a drag sends -1 and null.
        /// </summary>
        public delegate void OnDragEndDelegate(int slotId, IHeroSkillTreeData data);
        public delegate void OnSlotClickDelegate(int slotId);

        [SerializeField] private Image _relicIcon;
        [SerializeField] private Image _talentIcon;
        [SerializeField] private Image _plusIcon;
        [SerializeField] private Desaturation _desaturationRelicIcon;
        [SerializeField] private Image _uniqueBgImage;
        [SerializeField] private Image _defaultBgImage;
        [SerializeField] private RectTransform _activeParent;
        [SerializeField] private Button _button;

        [SerializeField] private Animator _shakeAnimator;
        private const string ShakeAnimationKey = "Shake";

        public OnDragDelegate _onDragDelegateStart;
        public OnDragEndDelegate _onDragDelegateEnd;

        /// <summary>
        /// Set when the pointer is released while the event system reports dragging, so the click
        /// on that release is ignored; cleared on the next pointer down.
        /// </summary>
        private bool _slotMoveInScroll;
        /// <summary>
        /// True from the moment a dragged copy is created until it is dropped or cancelled by a
        /// click; it stops a second copy being made.
        /// </summary>
        private bool _copiedOnDrag;
        private IHeroSkillTreeData _data;

        public void Init(IHeroSkillTreeData data)
        {
            _data = data;
            this.Refresh();
        }

        private void Refresh()
        {
            // Both icons are hidden first, so neither shows when NeedShowIcon is false, and
            // exactly one shows otherwise.
            _relicIcon.gameObject.SetActive(false);
            _talentIcon.gameObject.SetActive(false);
            if (_data.NeedShowIcon())
            {
                var isRelicType = _data.GetItemData().IsRelic();
                _relicIcon.gameObject.SetActive(isRelicType);
                _talentIcon.gameObject.SetActive(!isRelicType);
                var icon = isRelicType ? _relicIcon : _talentIcon;
                _data.GetItemData().GetIconApplier().Apply(icon,
                    IconApplierOptions.Default.SetImmediatelyLoadFromBytes().UseAutoThrobber());
                _desaturationRelicIcon.SetDesaturate(_data.NeedDesaturatedIcon());
            }

            _plusIcon.gameObject.SetActive(_data.HasPlusIcon());
            _plusIcon.color = UIUtils.HexToColor(HeroGuiHelper.plusBlueColor);

            _uniqueBgImage.gameObject.SetActive(_data.IsUnique());
            _defaultBgImage.gameObject.SetActive(!_data.IsUnique());
            var backgroundColor = _data.GetBackgroundColor();
            _uniqueBgImage.color = backgroundColor;
            _defaultBgImage.color = backgroundColor;

            _activeParent.gameObject.SetActive(_data.IsActive());

            // Refresh runs on every Init, so old listeners are removed first; otherwise each Init
            // would add another OnSlotClick and one click would fire several times.
            _button.onClick.RemoveAllListeners();
            _button.onClick.AddListener(OnSlotClick);
            SetDraggable(_data.CanDrag());
            StopShaking();
        }

        private void OnSlotClick()
        {
            if (!_data.CanClick())
            {
                return;
            }

            if (_slotMoveInScroll)
            {
                return;
            }
            // A click that arrives while a dragged copy exists cancels the drag instead of acting
            // as a click.
            if (_copiedOnDrag)
            {
                _onDragDelegateEnd(-1, null);
                _copiedOnDrag = false;
                this.DragDone(false);
                return;
            }
            Main.Instance.Audio.PlaySound(SoundIds.Click);
            _data.OnClick();
        }

        public void HideActive()
        {
            _activeParent.gameObject.SetActive(false);
        }

        public void StartShaking()
        {
            // Setting the parameter is skipped while the animator is inactive or disabled, so the
            // shake state is not applied in that case.
            if (_shakeAnimator.isActiveAndEnabled)
            {
                _shakeAnimator.SetBool(ShakeAnimationKey, true);
            }
        }

        public void StopShaking()
        {
            if (_shakeAnimator.isActiveAndEnabled)
            {
                _shakeAnimator.SetBool(ShakeAnimationKey, false);
            }
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            _slotMoveInScroll = false;
            base.OnPointerDown(eventData);
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            // A release during dragging, such as scrolling the list, skips the base handler and
            // marks the slot so the click that follows is ignored.
            if (eventData.dragging)
            {
                _slotMoveInScroll = true;
                return;
            }
            base.OnPointerUp(eventData);
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            // The base handler runs first; the delegate is only raised when this slot actually
            // created a dragged copy.
            base.OnEndDrag(eventData);
            if (_copiedOnDrag == true)
            {
                Main.Instance.Audio.PlaySound(SoundIds.UI_DropItem_End);
                _copiedOnDrag = false;
                var handled = false;
                // The first hovered object that carries a slot view is the drop target; its
                // private _data is readable because it is the same class.
                foreach (var hoveredObject in eventData.hovered)
                {
                    var platformView = hoveredObject.GetComponent<HeroConstellationItemSlotView>();

                    if (platformView != null)
                    {
                        _onDragDelegateEnd(_data.GetItemData().GetId(), platformView._data);
                        handled = true;
                        break;
                    }
                }

                // A drop outside any slot still raises the end delegate, with null data, so the
                // listener can undo the drag.
                if (!handled)
                {
                    _onDragDelegateEnd(_data.GetItemData().GetId(), null);
                }
            }
        }

        protected override void CreateDraggedItem(Vector2 position)
        {
            // The copy is made only once per drag, but the start delegate is raised on every call.
            if (!_copiedOnDrag)
            {
                // The base stores the copy in _draggedItem; its active marker is hidden so the
                // floating copy shows no highlight.
                base.CreateDraggedItem(position);
                ((HeroConstellationItemSlotView) _draggedItem).HideActive();
                Main.Instance.Audio.PlaySound(SoundIds.UI_DropItem_Start);
            }
            _copiedOnDrag = true;
            _onDragDelegateStart(_data.GetItemData().GetId());
        }
    }
}
