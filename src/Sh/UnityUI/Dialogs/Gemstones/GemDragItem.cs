/*
 * A drag-and-drop slot that shows one kind of gem room item at a time. Init picks a view by the
 * runtime type of the data. The view is created under _root on first use and reused afterwards,
 * the other views are hidden, and dragging is allowed only when both the serialized flag and the
 * view agree. When the base class makes a dragged copy, CreateDraggedItem sizes it, points the
 * copy's view properties at its own children and lets the current view fill it in. The start and
 * end sounds play only for drags that made a copy. DragDone forwards the end of the drag to the
 * view, which raises the data's event.
 */
using Sh.Audio;
using Sh.Storage;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones
{
    public class GemDragItem : DragItemBase
    {
        [SerializeField] private GemstoneView   _gemstoneViewPrefab;
        [SerializeField] private GemDustView    _gemDustViewPrefab;
        [SerializeField] private GemScrollView  _gemScrollViewPrefab;
        [SerializeField] private EquipmentView  _equipmentViewPrefab;
        [SerializeField] private GemCraftPieceView _gemCraftPieceViewPrefab;
        [SerializeField] private Transform      _root;
        [SerializeField] private bool           _isDraggable;

        public EquipmentView EquipmentView { get; private set; }
        public GemstoneView  GemstoneView  { get; private set; }
        public GemDustView   GemDustView   { get; private set; }
        public GemScrollView GemScrollView { get; private set; }
        public GemCraftPieceView GemCraftPieceView { get; private set; }

        /// <summary>
        /// Set on the item of an equipment socket: with nothing in it, it stands for the empty
        /// socket.
        /// </summary>
        public bool IsEmptySocket { get; set; }

        public GemDragItemType Type
        {
            // An empty item reports None (EmptyGemstone in a socket), so callers can test for
            // emptiness through Type alone.
            get { return _currentView != null ? _currentView.Type() : (IsEmptySocket ? GemDragItemType.EmptyGemstone : GemDragItemType.None); }
        }

        /// <summary>
        /// Type returns None or EmptyGemstone only when no view is set. Otherwise the value comes
        /// from the current view.
        /// </summary>
        public enum GemDragItemType
        {
            None,
            Gemstone,
            GemDust,
            GemScroll,
            Equipment,
            CraftPiece,
            EmptyGemstone
        }

        /// <summary>
        /// The view chosen by the last Init. It is null after Clear, or when the data matches none
        /// of the known types.
        /// </summary>
        private GemDragItemView _currentView;
        /// <summary>
        /// Set when a dragged copy is created and cleared in OnEndDrag. It decides whether the drag
        /// sounds play.
        /// </summary>
        private bool            _copiedOnDrag;

        /// <summary>
        /// Null data and null view take InitView's else branch: every view is hidden, dragging is
        /// off and the drop action is removed.
        /// </summary>
        public void Clear()
        {
            InitView(null, null);
        }

        public void Init(GemDragItemData data)
        {
            GemDragItemView view = GetViewForData(data);
            InitView(data, view);
        }

        private void InitView(GemDragItemData data, GemDragItemView view)
        {
            // Every existing view is hidden and the drop action cleared first, so only the view
            // picked below is shown again.
            Reset();

            _currentView = view;

            // Data with no matching view arrives here as a null view. It takes the else branch,
            // showing nothing and leaving the item undraggable.
            if (_currentView != null && data != null)
            {
                _currentView.Init(data);
                _currentView.gameObject.SetActive(true);
                _draggable = _isDraggable && _currentView.IsDraggable();
            }
            else
            {
                if (_currentView != null)
                {
                    _currentView.gameObject.SetActive(false);
                }
                _draggable = false;
            }
        }

        private void Reset()
        {
            SetDropAction(null);

            if (GemstoneView != null)
            {
                GemstoneView.gameObject.SetActive(false);
            }

            if (GemDustView != null)
            {
                GemDustView.gameObject.SetActive(false);
            }

            if (GemScrollView != null)
            {
                GemScrollView.gameObject.SetActive(false);
            }

            if (GemCraftPieceView != null)
            {
                GemCraftPieceView.gameObject.SetActive(false);
            }

            if (EquipmentView != null)
            {
                EquipmentView.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Each type test is a separate if, so a later match would replace an earlier result. Views
        /// are made lazily and kept, so switching data back and forth does not create new objects.
        /// </summary>
        private GemDragItemView GetViewForData(GemDragItemData data)
        {
            GemDragItemView result = null;
            if (data is GemstoneData)
            {
                if (GemstoneView == null)
                {
                    // Passing false to SetParent keeps the prefab's local position and scale under
                    // _root.
                    GemstoneView = Instantiate(_gemstoneViewPrefab);
                    GemstoneView.transform.SetParent(_root, false);
                }
                result = GemstoneView;
            }

            if (data is GemDustData)
            {
                if (GemDustView == null)
                {
                    GemDustView = Instantiate(_gemDustViewPrefab);
                    GemDustView.transform.SetParent(_root, false);
                }
                result = GemDustView;
            }

            if(data is GemScrollData)
            {
                if(GemScrollView == null)
                {
                    GemScrollView = Instantiate(_gemScrollViewPrefab);
                    GemScrollView.transform.SetParent(_root, false);
                }
                result = GemScrollView;
            }

            if (data is EquipmentData)
            {
                if (EquipmentView == null)
                {
                    EquipmentView = Instantiate(_equipmentViewPrefab);
                    EquipmentView.transform.SetParent(_root, false);
                }
                result = EquipmentView;
            }

            if (data is GemCraftPieceData)
            {
                if (GemCraftPieceView == null)
                {
                    GemCraftPieceView = Instantiate(_gemCraftPieceViewPrefab);
                    GemCraftPieceView.transform.SetParent(_root, false);
                }
                result = GemCraftPieceView;
            }

            return result;
        }

        public override void OnBeginDrag(PointerEventData eventData)
        {
            base.OnBeginDrag(eventData);

            // The sound plays only if CreateDraggedItem ran for this drag.
            if(_copiedOnDrag)
            {
                Main.Instance.Audio.PlaySound(SoundIds.UI_DropItem_Start, 1.0f);
            }
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            base.OnEndDrag(eventData);

            if (_copiedOnDrag)
            {
                Main.Instance.Audio.PlaySound(SoundIds.UI_DropItem_End, 1.0f);

                // Reset so the next drag starts without a copy.
                _copiedOnDrag = false;
            }
        }

        /// <summary>
        /// The view is told that the drag ended whether or not it succeeded. This raises the data's
        /// EndDrag event.
        /// </summary>
        protected override void DragDone(bool dragSuccess)
        {
            base.DragDone(dragSuccess);

            if (_currentView != null)
            {
                _currentView.OnEndDrag();
            }
        }

        protected override void CreateDraggedItem(Vector2 position)
        {
            base.CreateDraggedItem(position);

            // The flag is set before the null check below, so it stays set even when the base
            // produced no copy.
            _copiedOnDrag = true;

            LayoutElement layoutElement = GetComponent<LayoutElement>();

            if (_draggedItem == null)
            {
                return;
            }

            // The copy takes the slot's preferred width and height from its LayoutElement.
            _draggedItem.GetComponent<RectTransform>().sizeDelta = new Vector2(layoutElement.preferredWidth, layoutElement.preferredHeight);

            GemDragItem component = _draggedItem.GetComponent<GemDragItem>();

            // The copy's view properties are pointed at the views already in its children.
            // GetViewForData then reuses those views when the copy is initialized, instead of
            // making new ones.
            component.GemstoneView     = _draggedItem.GetComponentInChildren<GemstoneView>();
            component.GemDustView      = _draggedItem.GetComponentInChildren<GemDustView>();
            component.GemScrollView    = _draggedItem.GetComponentInChildren<GemScrollView>();
            component.GemCraftPieceView = _draggedItem.GetComponentInChildren<GemCraftPieceView>();
            component.EquipmentView    = _draggedItem.GetComponentInChildren<EquipmentView>();

            // This needs a current view. It lets the view fill the copy: GemDustView, for one,
            // calls Init on it.
            _currentView.OnBeginDrag(component);           
        }

        public void OnClick()
        {
            // A click on an empty slot does nothing.
            if(_currentView != null)
            {
                _currentView.OnClick();
            }
        }
    }
}
