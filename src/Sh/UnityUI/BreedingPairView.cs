/*
 * Shows one breeding pair as two unit slots, built in Awake from a prefab, with slot 1 bound to
 * _unit1 and slot 2 bound to _unit2. Three panels share the space and at most one is visible: one
 * for an empty pair, one for a pair with no possible partner, and a breeding progress bar. Units
 * arrive from a BreedersPair through InitializePair, one at a time through AddSingleUnit, or
 * through Replace and Reset. Each of these ends in InitSlots, which re-inits both slots and calls
 * Refresh. Refresh chooses the visible panel and is also run every frame by the owning dialog. A
 * tooltip opened from the progress bar is hidden when the visible panel changes and when the view
 * is destroyed.
 */
using System;
using Sh.Settings;
using Sh.UnityUI.ProgressBars;
using Sh.Units;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    public class BreedingPairView : MonoBehaviour
    {
        [SerializeField]
        private Image _separator;
        [SerializeField]
        private UnitSlotLivingRoom _unitSlotPrefab;
        [SerializeField]
        private RectTransform _leftSlotTransform;
        [SerializeField]
        private RectTransform _rightSlotTransform;
        [SerializeField]
        private GameObject _noWayPanel;
        [SerializeField]
        private GameObject _createPairPanel;
        [SerializeField]
        private ValueProgressBar _breedingProgress;
        
        private UnitSlotLivingRoom _slot1;
        private UnitSlotLivingRoom _slot2;
        private Unit _unit1;
        private Unit _unit2;
        private Rooms.BreedersPair _breeders;

        /// <summary>
        /// The dialog assigns ids starting at 1, so 0 means SetPairId has not been called yet.
        /// </summary>
        private int _pairId = 0;
        
        private LivingRoomInfoDialog.OnSlotCliked _onSlotClicked;

        private BaseTooltip _activeTooltip;
        /// <summary>
        /// Both slots start empty. Their ids 1 and 2 are what OnSlotSelected and Reset use to tell
        /// the left slot from the right one.
        /// </summary>
        protected void Awake()
        {
            _slot1 = Instantiate(_unitSlotPrefab);
            _slot1.gameObject.name = "slot1";
            _slot1.transform.SetParent(_leftSlotTransform, false);
            _slot1.SetClickAction(OnSlotSelected);
            _slot1.SetSlotId(1);
            _slot1.Init(null, UnitSlot.UnitSlotType.WorkersContainerView);
            
            _slot2 = Instantiate(_unitSlotPrefab);
            _slot2.gameObject.name = "slot2";
            _slot2.transform.SetParent(_rightSlotTransform, false);
            _slot2.SetClickAction(OnSlotSelected);
            _slot2.SetSlotId(2);
            _slot2.Init(null, UnitSlot.UnitSlotType.WorkersContainerView);
            
            Refresh();
        }

        protected void OnDestroy()
        {
            // Hides any open tooltip so it does not stay on screen after the view is gone.
            OnActiveWidgetChanged();
        }

        public void ShowSeparator(bool value)
        {
            _separator.gameObject.SetActive(value);
        }

        public void SetPairId(int pairId)
        {
            _pairId = pairId;
            _slot1.SetPairId(pairId);
            _slot2.SetPairId(pairId);
        }

        /// <summary>
        /// The male always goes to slot 1 and the female to slot 2; the previous units are
        /// overwritten, not merged.
        /// </summary>
        public void InitializePair(Rooms.BreedersPair readyPair)
        {
            _breeders = readyPair;
            _unit1 = readyPair.Male;
            _unit2 = readyPair.Female;
            InitSlots();
        }
        
        private void InitSlots()
        {
            _slot1.Init(_unit1, UnitSlot.UnitSlotType.WorkersContainerView);
            _slot1.SetSlotId(1);

            _slot1.ShowAddWorker(_unit1 == null);
            _slot2.Init(_unit2, UnitSlot.UnitSlotType.WorkersContainerView);
            _slot2.SetSlotId(2);
            _slot2.ShowAddWorker(_unit2 == null);
            Refresh();
        }

        /// <summary>
        /// A full pair with a record shows the progress bar. For example, Duration 600 with 150
        /// seconds left gives a bar at 450 of 600 and the text for 150 seconds. A half-filled pair,
        /// or a full pair without a record, lets each slot refresh against the other. If neither
        /// slot returns true the no-way panel is shown; otherwise all three panels are hidden.
        /// </summary>
        public void Refresh()
        {
            if (IsEmpty())
            {
                SetActiveWidget(_createPairPanel);
            }
            else if (IsFull() && _breeders != null)
            {
                SetActiveWidget(_breedingProgress.gameObject);
                _breedingProgress.SetProgress(_breeders.Duration, _breeders.Duration - _breeders.GetLeftTime());
                _breedingProgress.SetText(DateUtils.FormatSeconds(_breeders.GetLeftTime()));
            }
            else
            {
                var firstSlotActive = _slot1.Refresh(_slot2);
                var secondSlotActive = _slot2.Refresh(_slot1);
                SetActiveWidget(firstSlotActive || secondSlotActive ? null : _noWayPanel);
            }
        }

        private GameObject _lastActiveWidget;
        
        private void SetActiveWidget(GameObject widget)
        {
            // With a null widget the slots keep their own widgets; any real panel clears them
            // first.
            if (widget != null)
            {
                _slot1.ClearActiveWidget();
                _slot2.ClearActiveWidget();
            }
            _createPairPanel.SetActive(_createPairPanel == widget);
            _noWayPanel.SetActive(_noWayPanel == widget);
            _breedingProgress.gameObject.SetActive(_breedingProgress.gameObject == widget);

            // The tooltip is hidden when the panel changes, and also on every call where either
            // the new or the previous widget is null. Because Refresh runs each frame, a
            // half-filled pair therefore hides it on every refresh.
            if (!ReferenceEquals(widget, _lastActiveWidget) || widget == null || _lastActiveWidget == null)
            {
                _lastActiveWidget = widget;
                OnActiveWidgetChanged();
            }
        }

        private void OnActiveWidgetChanged()
        {
            if (_activeTooltip != null)
            {
                _activeTooltip.Hide();
            }
        }

        internal bool IsFull()
        {
            return _unit1 != null && _unit2 != null;
        }

        internal bool IsEmpty()
        {
            return _unit1 == null && _unit2 == null;
        }
        
        /// <summary>
        /// Fills slot 1 first, then slot 2; on a full pair the unit is ignored and only the slots
        /// are re-initialized.
        /// </summary>
        internal void AddSingleUnit(Unit unit)
        {
            if (_unit1 == null)
            {
                _unit1 = unit;
            }
            else if (_unit2 == null)
            {
                _unit2 = unit;
            }
            InitSlots();
        }

        public int GetPairId()
        {
            return _pairId;
        }

        public Unit GetSingleUnit()
        {
            // For a half-filled pair this is the single unit present; for a full pair it is
            // _unit2, and for an empty pair it is null.
            return _unit2 ?? _unit1;
        }

        /// <summary>
        /// Units are matched by Id, not by reference; a unit that is in neither slot logs an error
        /// and yields null.
        /// </summary>
        public UnitSlotLivingRoom GetSlotByUnit(Unit unit)
        {
            if (_unit1 != null && _unit1.Id == unit.Id)
            {
                return _slot1;
            }

            if (_unit2 != null && _unit2.Id == unit.Id)
            {
                return _slot2;
            }
            Logger.Error("Unreachable state!");
            return null;
        }
        
        public void SetSlotClickedCallback(LivingRoomInfoDialog.OnSlotCliked onSlotCliked)
        {
            _onSlotClicked = onSlotCliked;
        }

        private void OnSlotSelected(int slotId)
        {
            if (_onSlotClicked != null)
            {
                // An empty slot reports unit id 0 to the callback.
                var selectedUnitId = 0;
                if (slotId == 1 && _unit1 != null)
                {
                    selectedUnitId = _unit1.Id;
                }
                else if (slotId == 2 && _unit2 != null)
                {
                    selectedUnitId = _unit2.Id;
                }
                _onSlotClicked.Invoke(selectedUnitId, slotId, _pairId);
            }
        }
        
        public UnitSlotLivingRoom GetFirstSlot()
        {
            return _slot1;
        }

        public UnitSlotLivingRoom GetSecondSlot()
        {
            return _slot2;
        }

        public void SetUnitDropAction(Func<DragItemBase, DragItemBase, bool> dropAction)
        {
            _slot1.SetDropAction(dropAction);
            _slot2.SetDropAction(dropAction);
        }

        /// <summary>
        /// Clears the BreedersPair record as well. A non-null restUnit lands in slot 1 when slotId
        /// is 1 and in slot 2 for any other id; a null restUnit leaves the pair empty.
        /// </summary>
        public void Reset(Unit restUnit, int slotId)
        {
            _unit1 = null;
            _unit2 = null;
            _breeders = null;
            if (restUnit != null)
            {
                if (slotId == 1)
                {
                    _unit1 = restUnit;
                }
                else
                {
                    _unit2 = restUnit;
                }
            }
            InitSlots();
        }

        /// <summary>
        /// Intended for a half-filled pair. An empty pair returns slot 2, and a full pair logs an
        /// error and returns null.
        /// </summary>
        public UnitSlot GetFilledSlot()
        {
            if (_unit1 == null)
            {
                return _slot2;
            }
            if (_unit2 == null)
            {
                return _slot1;
            }
            Logger.Error("Unreachable state!");
            return null;
        }

        public Rooms.BreedersPair GetBreeders()
        {
            return _breeders;
        }
        
        /// <summary>
        /// Requires _unit1 to be set; any unit whose Id differs from _unit1's gets _unit1 back.
        /// </summary>
        public Unit GetOppositeUnit(Unit unit)
        {
            if (_unit1.Id== unit.Id)
            {
                return _unit2;
            }
            return _unit1;
        }

        /// <summary>
        /// If from is not _unit1, _unit2 is replaced without checking that it matches from.
        /// </summary>
        public void Replace(Unit from, Unit to)
        {
            if (_unit1.Id == from.Id)
            {
                _unit1 = to;
            }
            else
            {
                _unit2 = to;
            }
            InitSlots();
        }

        public bool HasUnit(int id)
        {
            return (_unit1 != null && _unit1.Id == id) || (_unit2 != null && _unit2.Id == id);
        }

        public void OnBreedingProgressClicked()
        {
            RectTransform rect = (RectTransform) _breedingProgress.transform;
            // Shifts the bar's world position left by half its width, with sizeDelta converted to
            // world units through lossyScale.x, and anchors the tooltip there.
            var worldPos = rect.position - new Vector3(rect.sizeDelta.x / 2, 0) * rect.lossyScale.x;
            var tooltip = Main.Instance.GuiManager.ShowTooltip<UnityUI.Dialogs.Components.LivingRoomSlotTooltip>(GetComponentInParent<GuiBase>(), worldPos);
            tooltip.Init(Localization.Get("LID.LivingRoom.Tooltip.BreedingProgress.Descr"));
            // Kept so that OnActiveWidgetChanged can hide the tooltip later.
            _activeTooltip = tooltip;
        }
    }
}
