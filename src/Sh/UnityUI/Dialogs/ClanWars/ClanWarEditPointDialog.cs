/*
 * Lets the player edit which squads sit in which slots of one clan war map point, with one
 * carousel entry per slot. Init wires the dialog to an edit manager and a point id, and every
 * ChangesMade from the manager re-reads the point and rebuilds the carousel through Refresh,
 * InitPoint and RefreshSquads. Slot moves are swapped locally in _items and gathered in
 * _changedSquads, then sent to the manager as one ReplaceSquads batch on confirm. A power sort
 * only reorders the carousel until a confirm or OnDestroy writes the sorted order back as new slot
 * indices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Clans.ClanWars;
using Sh.Clans.ClanWars.MapInfo;
using Sh.UI;
using Sh.Utils.Log;
using Sh.UnityUI.Dialogs.ClanWars.Squads;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Tooltips;
using UnityEngine;
using UnityEngine.UI;
using Sh.UnityUI.Dialogs.Components.Scrolls;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.ClanWars
{
    public class ClanWarEditPointDialog : BaseDialog
    {
        [SerializeField]
        private Text _rewardValue;

        [SerializeField]
        private Text _squadsCountValue;

        [SerializeField]
        private ClanWarSquadStorage _storagePrefab;

        [SerializeField]
        private ScrollHelper _carousel;

        [SerializeField]
        private RectTransform _storageContainer;

        [SerializeField]
        private Text _title;

        [SerializeField]
        private NormalPointDescriptionBlock _normalPointDescriptionBlock;

        [SerializeField]
        private WarningPointDescriptionBlock _warningPointDescriptionBlock;

        [SerializeField]
        private RectTransform _blocker;

        [SerializeField]
        private ClanWarSquadCarouselItem _itemPrefab;

        /// <summary>
        /// Null when the map has no point with _pointId; Refresh then leaves the UI as it was.
        /// </summary>
        private ClanWarPointInfo _point;
        private EditableClanWarMapInfo _mapInfo;
        private ClanWarMapEditManager _editManager;
        private IList<ClanWarSquadInfo> _squads;
        private ClanWarSquadStorage _storage;
        private UnitsPool _unitsPool;
        /// <summary>
        /// Id of the squad being moved in the current replace, or 0 when no replace is in progress.
        /// </summary>
        private int _replaceSquadId;
        private int _pointId;
        /// <summary>
        /// One entry per slot of the point, occupied or empty, in carousel display order.
        /// </summary>
        private List<IClanWarSquadCarouselItemInfo> _items;
        /// <summary>
        /// Squad ids whose slot index was changed locally and must go to ReplaceSquads; cleared
        /// only by OnCancelReplace.
        /// </summary>
        private IList<int> _changedSquads;
        /// <summary>
        /// Slot where the current replace began; confirming onto this same slot sends nothing.
        /// </summary>
        private int _selectedSlotIndex;
        /// <summary>
        /// Static, so it is shared by every instance, but Init resets it to NONE for each dialog
        /// that opens.
        /// </summary>
        private static SortType _sortType;

        [Header("Sort")]
        [SerializeField]
        private Image _sortArrow;

        [SerializeField]
        private Image _sortBackground;

        public void Init(ClanWarMapEditManager manager, int pointId)
        {
            _pointId       = pointId;
            _mapInfo       = manager.EditableMap;
            _editManager   = manager;
            // Paired with the unsubscribe in OnDestroy; without that step a closed dialog would
            // keep receiving refreshes.
            _editManager.ChangesMade += Refresh;

            _storage        = ClanWarSquadStorage.CreateInstance(_storagePrefab, _storageContainer);
            _unitsPool      = new UnitsPool();
            _changedSquads  = new List<int>();

            Main.Instance.Session.ClanManager.ClanWars.Events.ShortClanWarStateChanged += OnShortStateChanged;
            // Set before the first Refresh so the carousel starts in slot order and
            // RefreshSortButton shows no sort message.
            _sortType = SortType.NONE;

            Refresh();
            RefreshSortButton();
        }

        private void OnShortStateChanged()
        {
            // Closes the dialog once clan wars are turned off on the server, unsubscribing first
            // so the handler does not fire again.
            if (!Main.Instance.Session.ClanManager.ClanWars.ShortInfo.IsClanWarsEnabledOnServer())
            {
                Main.Instance.Session.ClanManager.ClanWars.Events.ShortClanWarStateChanged -= OnShortStateChanged;
                Hide(true);
            }
        }

        private void Refresh()
        {
            InitPoint();

            if (_point != null)
            {
                // The blocker covers the dialog while the point is not ready in the editor.
                _blocker.gameObject.SetActive(!_point.IsReadyInEditor);
                _storage.Init(_editManager, _pointId);
            }
        }

        private void InitPoint()
        {
            _point   = _mapInfo.Points.FirstOrDefault(item => item.Id == _pointId);

            if (_point == null)
            {
                return;
            }

            // The squad count text reads, for example, "2/5" for two placed squads on a point with
            // five slots.
            _squads  = _mapInfo.GetSquadsInPoint(_point.Id);

            _title.text                  = Localization.Get(_point.PointName);
            _rewardValue.text            = _point.ActivityResource.FormatInt();
            _squadsCountValue.text       = _squads.Count + "/" + _point.MaxSlotsCount;

            RefreshSquads();
            RefreshDescription();
        }

        private void RefreshSquads()
        {
            foreach (var item in _squads)
            {
                Logger.Log("characterId is " + item.CharacterId + " info slotIndex point  " + item.PointId + " index is " + item.SlotIndexId);
            }

            _items = new List<IClanWarSquadCarouselItemInfo>();

            // Slot i gets a squad only when a squad has SlotIndexId i and the manager holds units
            // for its character; otherwise the slot is shown empty.
            for (int i = 0; i < _point.MaxSlotsCount; i++)
            {
                var data = new ClanWarSquadCarouselItemInfo(_mapInfo.SquadWasPlaced, i, _point.GetMaxUnitsInSquad(), _point.MaxSlotsCount, _point.CheckOnlyLocationRestrictions(), true, false, true, false, _unitsPool, Game.IsOurNormalLocation() && Game.Instance.Location.Heroes.HasHero(), Main.Instance.Session.ClanManager.GetPlayerClanSafe());
                var squad = _squads.FirstOrDefault(item => item.SlotIndexId == i);

                data.SetEditCallbacks(OnReplaceSquads, OnExtractSquad, OnChangeReplaceSlotIndex, OnReplaceSquadsConfirm, OnCancelReplace);

                if (squad != null && _editManager.HasUnits(squad.CharacterId))
                {
                    var units = _editManager.GetUnitsForSquad(squad.CharacterId);
                    data.SetSquad(units.GetPlayer(), units.GetSquad());
                }

                _items.Add(data);
            }

            // Sorting reorders entries without changing their slot indices; SaveSortedChanges is
            // what turns positions into slots.
            if (_sortType == SortType.SORT_BY_POWER)
            {
                _items.Sort(SortSquadsByPower);
            }
            else if (_sortType == SortType.SORT_BY_POWER_REVERSE)
            {
                _items.Sort(SortSquadsByPowerReverse);
            }

            _carousel.Init(_items, _itemPrefab, (item, data) => item.Init(data));
        }

        /// <summary>
        /// Occupied slots go first, then higher power before lower: powers 500 and 300 give 300 -
        /// 500 = -200 for (500, 300), so 500 leads.
        /// </summary>
        private int SortSquadsByPower(IClanWarSquadCarouselItemInfo a, IClanWarSquadCarouselItemInfo b)
        {
            var preSort = PreSort(a, b);

            if (preSort != 0)
            {
                return preSort;
            }

            if (!a.HasSquad() && !b.HasSquad())
            {
                return 0;
            }

            return b.GetPower() - a.GetPower();
        }

        /// <summary>
        /// Same as SortSquadsByPower with the power order flipped, so the weakest occupied squad
        /// leads and empty slots still trail.
        /// </summary>
        private int SortSquadsByPowerReverse(IClanWarSquadCarouselItemInfo a, IClanWarSquadCarouselItemInfo b)
        {
            var preSort = PreSort(a, b);

            if (preSort != 0)
            {
                return preSort;
            }

            if (!a.HasSquad() && !b.HasSquad())
            {
                return 0;
            }

            return a.GetPower() - b.GetPower();
        }

        /// <summary>
        /// Returns -1 when only a has a squad and 1 when only b has one, so both power sorts keep
        /// empty slots after occupied ones.
        /// </summary>
        private int PreSort(IClanWarSquadCarouselItemInfo a, IClanWarSquadCarouselItemInfo b)
        {
            if (a.HasSquad() && !b.HasSquad())
            {
                return -1;
            }

            if (!a.HasSquad() && b.HasSquad())
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Does nothing in NONE mode; otherwise each occupied entry takes its list position as its
        /// slot, so with PreSort the occupied squads land in slots 0, 1, 2 and so on.
        /// </summary>
        private void SaveSortedChanges()
        {
            if (_sortType == SortType.NONE)
            {
                return;
            }

            for (int i = 0; i < _items.Count; i++)
            {
                if (_items[i].SquadOwner != null)
                {
                    _items[i].SetSlotIndex(i);

                    _changedSquads.Add(_items[i].SquadOwner.Id);
                }
            }

            var newSquadsInfo = new List<ClanWarSquadInfo>();

            foreach (var squadId in _changedSquads)
            {
                // Each changed id is matched to its entry to read the slot index assigned above or
                // by a swap.
                var data = _items.First(item => item.SquadOwner != null && item.SquadOwner.Id == squadId);
                var squadInfo = _editManager.EditableMap.GetSquadIfExists(squadId);

                newSquadsInfo.Add(new ClanWarSquadInfo(squadId, _pointId, data.SlotIndex, squadInfo.SuitablePoints));
            }

            _editManager.ReplaceSquads(newSquadsInfo);
        }

        /// <summary>
        /// Drops pending swaps and rebuilds the entries from map data, undoing any local slot
        /// changes.
        /// </summary>
        private void OnCancelReplace()
        {
            _replaceSquadId = 0;
            _changedSquads.Clear();
            RefreshSquads();
        }

        private void OnReplaceSquadsConfirm(int slotIndex)
        {
            if (slotIndex == _selectedSlotIndex)
            {
                return;
            }

            // An active sort is written back first and then switched off, so the sorted order is
            // kept and the carousel shows slot order again.
            if (_sortType != SortType.NONE)
            {
                SaveSortedChanges();
                _sortType = SortType.NONE;
                RefreshSortButton();
            }

            var newSquadsInfo = new List<ClanWarSquadInfo>();
            foreach (var squadId in _changedSquads)
            {
                var data      = _items.First(item => item.SquadOwner != null && item.SquadOwner.Id == squadId);
                var squadInfo = _editManager.EditableMap.GetSquadIfExists(squadId);

                newSquadsInfo.Add(new ClanWarSquadInfo(squadId, _pointId, data.SlotIndex, squadInfo.SuitablePoints));
            }

            _editManager.ReplaceSquads(newSquadsInfo);
        }

        /// <summary>
        /// Swaps slots between the moving squad and the entry now in slotIndex, which may be empty:
        /// moving from slot 1 to slot 3 sets the mover to 3 and that entry to 1.
        /// </summary>
        private void OnChangeReplaceSlotIndex(int slotIndex)
        {
            var targetSquad     = _items.FirstOrDefault(item => item.SquadOwner != null && item.SquadOwner.Id == _replaceSquadId);
            var slotSquad       = _items.FirstOrDefault(item => item.SlotIndex == slotIndex);
            var oldSlotIndex    = targetSquad.SlotIndex;

            targetSquad.SetSlotIndex(slotIndex);
            slotSquad.SetSlotIndex(oldSlotIndex);

            // Re-sorting by slot index makes the swap visible before the carousel is rebuilt and
            // scrolled to the target slot.
            _items.Sort((arg1, arg2) => arg1.SlotIndex - arg2.SlotIndex);
            _carousel.Init(_items, _itemPrefab, (item, data) => item.Init(data));
            _carousel.ScrollToItem<ClanWarSquadCarouselItemInfo>(item => item.SlotIndex == slotIndex, true);

            // An empty slot has no owner to send; the check keeps a displaced squad from being
            // recorded twice.
            if (slotSquad.SquadOwner != null && !_changedSquads.Contains(slotSquad.SquadOwner.Id))
            {
                _changedSquads.Add(slotSquad.SquadOwner.Id);
            }
        }

        private void OnExtractSquad(int slotIndex)
        {
            // Clears any pending replace and rebuilds _items from map data before the slot is
            // looked up.
            OnCancelReplace();
            var data      = _items.FirstOrDefault(item => item.SlotIndex == slotIndex);
            var squadInfo = _mapInfo.GetSquadIfExists(data.SquadOwner.Id);
            _editManager.ExtractSquad(squadInfo);
        }

        /// <summary>
        /// Starts a replace: remembers the starting slot and squad and shows replace content only
        /// on that slot's entry.
        /// </summary>
        private void OnReplaceSquads(int slotIndex)
        {
            _selectedSlotIndex = slotIndex;
            _replaceSquadId    = _items.FirstOrDefault(item => item.SlotIndex == slotIndex).SquadOwner.Id;

            foreach (var item in _items)
            {
                item.ShowReplaceContent = item.SlotIndex == slotIndex;
            }

            _changedSquads.Add(_replaceSquadId);
        }

        protected void OnDestroy()
        {
            // Closing while a sort is active keeps the sorted order by sending it to the edit
            // manager.
            SaveSortedChanges();

            Main.Instance.Session.ClanManager.ClanWars.Events.ShortClanWarStateChanged -= OnShortStateChanged;

            _editManager.ChangesMade -= Refresh;

            if (_unitsPool != null)
            {
                _unitsPool.Clear();
            }
        }

        /// <summary>
        /// Location restrictions take the warning block, with its info button only when other
        /// restrictions exist; otherwise the normal block shows the restrictions, or a generic hint
        /// with no bottom text when there are none.
        /// </summary>
        private void RefreshDescription()
        {
            var restrictionsText = _point.GetModifiersAndSquadRestrictionsLocalizedText();

            if (_point.HasLocationRestrictions())
            {
                _normalPointDescriptionBlock.Hide();
                _warningPointDescriptionBlock.Show(_point.GetLocationRestrictionsText(), !string.IsNullOrEmpty(restrictionsText));
            }
            else
            {
                _warningPointDescriptionBlock.Hide();

                if (!string.IsNullOrEmpty(restrictionsText))
                {
                    _normalPointDescriptionBlock.Show(Localization.Get("LID.ClanWar.ClanWarPoint.DescriptionCaption"), restrictionsText);
                }
                else
                {
                    _normalPointDescriptionBlock.Show(Localization.Get("LID.ClanWars.EditSquads.Hint"), null);
                }
            }
        }

        [Serializable]
        private struct NormalPointDescriptionBlock
        {
            [SerializeField]
            private GameObject _object;

            [SerializeField]
            private Text _bottomText;

            [SerializeField]
            private Text _headerText;

            public void Hide()
            {
                _object.SetActive(false);
            }

            public void Show(string headerText, string bottomText = null)
            {
                _headerText.text = headerText;
                // The bottom text object is hidden when no text is given, and a null text becomes
                // an empty string.
                _bottomText.gameObject.SetActive(!string.IsNullOrEmpty(bottomText));
                _bottomText.text = bottomText ?? string.Empty;
                _object.SetActive(true);
            }
        }

        [Serializable]
        private struct WarningPointDescriptionBlock
        {
            [SerializeField]
            private GameObject _object;

            [SerializeField]
            private Text _text;

            [SerializeField]
            private GameObject _infoText;

            [SerializeField]
            private GameObject _infoButton;

            [SerializeField]
            private Transform _infoButtonTransform;

            public void Hide()
            {
                _object.SetActive(false);
            }

            public void Show(string text, bool hasInfo)
            {
                _object.SetActive(true);
                _text.text = text;
                _infoText.SetActive(hasInfo);
                _infoButton.SetActive(hasInfo);
            }

            /// <summary>
            /// Gives the info button's world position so OnRestrictionsInfoClick can anchor its
            /// tooltip there.
            /// </summary>
            public Vector3 GetTooltipPosition()
            {
                return _infoButtonTransform.position;
            }
        }

        public void OnRestrictionsInfoClick()
        {
            var owner   = GetComponentInParent<GuiBase>();
            // The tooltip belongs to the nearest GuiBase above this dialog and shows the full
            // modifier and restriction text of the point.
            var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltipWithHeaderVerticalLeftAligned>(owner, _warningPointDescriptionBlock.GetTooltipPosition());
            tooltip.Init(
                Localization.Get("LID.ClanWar.ClanWarPoint.PointInfoHeader"), _point.GetModifiersAndSquadRestrictionsLocalizedText()
            );
        }

        /// <summary>
        /// Cycles NONE, SORT_BY_POWER, SORT_BY_POWER_REVERSE and back: from SORT_BY_POWER_REVERSE
        /// (2) the next value is 3, which equals the three enum names, so it wraps to 0.
        /// </summary>
        public void OnSortClick()
        {
            var nextSort = (int)_sortType + 1;
            var count = Enum.GetNames(typeof(SortType)).Length;

            if (nextSort >= count)
            {
                nextSort = 0;
            }

            _sortType = (SortType)nextSort;

            RefreshSortButton();
            RefreshSquads();
        }

        /// <summary>
        /// The arrow is hidden in NONE mode and set to a different rotation for each of the two
        /// power sorts, and switching to either sort also shows a message.
        /// </summary>
        private void RefreshSortButton()
        {
            if (_sortType == SortType.NONE)
            {
                _sortArrow.gameObject.SetActive(false);
                _sortBackground.color = Color.white;
            }
            else if (_sortType == SortType.SORT_BY_POWER)
            {
                _sortArrow.gameObject.SetActive(true);
                _sortBackground.color = UIUtils.HexToColor("FFCC00FF");
                _sortArrow.transform.rotation = new Quaternion(180, 0, 0, 0);

                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWars.EditSquads.SortByPower"));
            }
            else if (_sortType == SortType.SORT_BY_POWER_REVERSE)
            {
                _sortArrow.gameObject.SetActive(true);
                _sortBackground.color = UIUtils.HexToColor("FFCC00FF");
                _sortArrow.transform.rotation = new Quaternion(0, 0, 0, 0);

                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWars.EditSquads.SortByPowerReverse"));
            }
        }

        /// <summary>
        /// OnSortClick steps through these by numeric value, so their order sets the cycle order.
        /// </summary>
        public enum SortType
        {
            NONE,
            SORT_BY_POWER,
            SORT_BY_POWER_REVERSE
        }
    }
}
