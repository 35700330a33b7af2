/*
 * Drives a sliding panel that lists the squads extracted during clan war map editing in a
 * carousel, and lets the user put one back into the currently selected point. Init must come
 * first: it recreates the units pool given to each carousel item, stores the manager and the
 * point, fills the carousel, and subscribes Refresh to ChangesMade once. A point id of 0 means no
 * point is selected: the text becomes an exit warning and replace clicks do nothing. The units
 * pool is cleared when the panel hides, is disabled, is initialised again or is destroyed.
 */
using System;
using System.Collections.Generic;
using Sh.Clans.ClanWars.MapInfo;
using Sh.UnityUI.Dialogs.ClanWars.Squads;

using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ClanWarSquadStorage : MonoBehaviour
    {
        [SerializeField]
        private Text _emptyDescription;

        [SerializeField]
        private Text _filledDescription;

        [SerializeField]
        private VerticalSlidingPanel _slidingBehaviour;

        [SerializeField]
        private ClanWarExtractedUnitsCarousel _carousel;

        private ClanWarMapEditManager _manager;
        private int _pointId;
        private bool _subscribed;
        private UnitsPool _unitsPool;

        /// <summary>
        /// Parents the panel without keeping its world position, then resets scale and anchored
        /// position, so it sits at the container's anchor at scale one whatever the prefab held.
        /// </summary>
        public static ClanWarSquadStorage CreateInstance(ClanWarSquadStorage prefab, RectTransform container)
        {
            ClanWarSquadStorage newItem = Instantiate(prefab);
            newItem.transform.SetParent(container, false);
            RectTransform newTransform = (RectTransform) newItem.transform;
            newTransform.localScale = Vector3.one;
            newTransform.anchoredPosition = Vector3.zero;
            return newItem;
        }

        /// <summary>
        /// Only the setter is public; OnHiddenStateChanged calls it with the new hidden state each
        /// time the sliding panel changes state.
        /// </summary>
        public Action<bool> PanelHidden { private get; set; }

        public bool IsHidden => _slidingBehaviour.IsHidden;

        public void Init(ClanWarMapEditManager manager, int pointId = 0)
        {
            ClearUnitsPool();
            _unitsPool = new UnitsPool();
            _manager = manager;
            _pointId = pointId;
            Refresh();
            // The flag stops repeated Init calls from subscribing Refresh again, which would make
            // it run twice on each change.
            if (!_subscribed)
            {
                _manager.ChangesMade += Refresh;
                _subscribed = true;
            }
        }

        private void ClearUnitsPool()
        {
            if (_unitsPool != null)
            {
                _unitsPool.Clear();
            }
        }

        private void Refresh()
        {
            var itemsInfo = _manager.GetSortedExtractedSquads();
            // Exactly one of the two descriptions is visible, depending on whether any squad is
            // extracted.
            _emptyDescription.gameObject.SetActive(itemsInfo.Count == 0);
            _filledDescription.gameObject.SetActive(itemsInfo.Count > 0);
            if (_pointId == 0)
            {
                _filledDescription.text = Localization.Get("LID.ClanWar.MapUi.EditMode.ExitWarning");
            }
            else
            {
                var point = _manager.EditableMap.GetPointById(_pointId);
                _filledDescription.text = Localization.Get("LID.ClanWar.MapUi.EditMode.Hint", Localization.Get(point.PointName));
            }

            List<ClanWarExtractedSquadItemInfo> carouselInfo = new List<ClanWarExtractedSquadItemInfo>();
            foreach (var info in itemsInfo)
            {
                var squad = _manager.GetExtractedSquad(info.GetPlayerId());
                // Each item records whether this point is in the squad's SuitablePoints, and all
                // items share the current units pool.
                carouselInfo.Add(new ClanWarExtractedSquadItemInfo(info, OnSuqadReplaceClicked, squad.SuitablePoints.IndexOf(_pointId) >= 0, _unitsPool));
            }

            _carousel.RefreshWithNewData(carouselInfo, CarouselRefreshStrategy.RememberRectIndex);
        }

        private void OnSuqadReplaceClicked(ClanWarExtractedSquadItemInfo info)
        {
            if (_pointId == 0)
            {
                return;
            }

            // The checks run in order: a full point first, then restrictions. A negative index
            // means the point has no suitable free slot.
            int index = _manager.EditableMap.GetFirstSuitableSlotIndexInPoint(_pointId);
            if (index < 0)
            {
                var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
                dialog.InitOkDialog(
                    Localization.Get("LID.ClanWar.Edit.CantReplace.FullPoint.Title"),
                    Localization.Get("LID.ClanWar.Edit.CantReplace.FullPoint.Description"),
                    Localization.Get("LID.Ok"));

                return;
            }

            var wrapper = _manager.GetExtractedSquad(info.Player.Id);
            // Only squads whose SuitablePoints list this point may be placed here.
            if (wrapper.SuitablePoints.IndexOf(_pointId) < 0)
            {
                var point = _manager.EditableMap.GetPointById(_pointId);
                var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
                dialog.InitOkDialog(
                    Localization.Get("LID.ClanWar.Edit.CantReplace.Restrictions.Title"),
                    Localization.Get("LID.ClanWar.Edit.CantReplace.Restrictions.Description", Localization.Get(point.PointName)),
                    Localization.Get("LID.Ok"));

                return;
            }

            if (index >= 0)
            {
                // Places the squad in the first suitable slot found above.
                _manager.PlaceSquad(info.Player.Id, _pointId, index);
            }
        }

        public void ShowExpandButton(bool show)
        {
            _slidingBehaviour.ShowExpandButton(show);
        }

        public void HideImmediate()
        {
            _slidingBehaviour.HideImmediate();
        }

        public void Show()
        {
            // ToggleState flips the state, so it is called only while the panel is hidden.
            if (_slidingBehaviour.IsHidden)
            {
                _slidingBehaviour.ToggleState();
            }
        }

        void OnEnable()
        {
            // Paired with the removal in OnDisable, so a disabled panel receives no hidden-state
            // events.
            _slidingBehaviour.HiddenStateChanged += OnHiddenStateChanged;
        }

        void OnDisable()
        {
            _slidingBehaviour.HiddenStateChanged -= OnHiddenStateChanged;
            ClearUnitsPool();
        }

        private void OnHiddenStateChanged()
        {
            if (PanelHidden != null)
            {
                PanelHidden.Invoke(_slidingBehaviour.IsHidden);
            }

            // Hidden carousel items no longer need the pooled units, so the pool is emptied.
            if (_slidingBehaviour.IsHidden)
            {
                ClearUnitsPool();
            }
        }

        protected void OnDestroy()
        {
            // Without a subscription Init never stored a manager, so the guard avoids touching a
            // null `_manager`.
            if (_subscribed)
            {
                _manager.ChangesMade -= Refresh;
            }

            ClearUnitsPool();
        }
    }
}
