/*
 * Allies page of a battle point. It switches between the not-selected and selected layouts and
 * shows the leader and follower participants. It also keeps a row of the local player's available
 * units, led by an optional hero slot. The unit row is synced in place: the hero slot is created
 * or destroyed as needed, and unit views are added or removed at the end until they match the
 * list. Each view then gets the unit at its index. Dropping a unit on the area calls the caller's
 * handler, and the row scrolls once it holds more than eight slots.
 */
using System.Collections.Generic;
using Sh.Coop.BattleMap;
using Sh.Heroes;
using Sh.UI;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
    internal class CoopBattlePointPageAllies : MonoBehaviour, ICoopBattlePointPageAllies
    {
        [SerializeField]
        private GameObject _notSelectedPointView;
        [SerializeField]
        private GameObject _selectedPointView;
        [SerializeField]
        private LayoutElement _delimeter1;
        [SerializeField]
        private LayoutElement _delimeter2;
        [SerializeField]
        private CoopBattlePointParticipantView _leaderView;
        [SerializeField]
        private CoopBattlePointParticipantView _followerView;
        [SerializeField]
        private Text _localPlayerUnitsDescription;
        [SerializeField]
        private CoopBattlePointUnitView _unitViewPrefab;
        [SerializeField]
        private HeroSlotView _heroSlotPrefab;
        [SerializeField]
        private HorizontalLayoutGroup _localPlayerUnitsHolder;
        [SerializeField]
        private CoopBattlePointUnitViewDropArea _localPlayerUnitsDropArea;
        [SerializeField]
        private CoopPreparePointView _prepareTravelView;
        [SerializeField]
        private ScrollRect _scroll;

        /// <summary>
        /// Created lazily and kept between calls; it is null whenever no hero view model was
        /// passed.
        /// </summary>
        private HeroSlotView _heroSlot;
        private readonly List<CoopBattlePointUnitView> _availableUnits = new List<CoopBattlePointUnitView>();

        public ICoopPreparePointView PrepareView => _prepareTravelView;
        public ICoopBattlePointParticipantView Leader => _leaderView;
        public ICoopBattlePointParticipantView Follower => _followerView;

        void ICoopBattlePointPageAllies.SetContentVisible(bool visible)
        {
            gameObject.SetActive(visible);
        }

        void ICoopBattlePointPageAllies.SetSelected(bool selected)
        {
            _notSelectedPointView.SetActive(!selected);
            _selectedPointView.SetActive(selected);
            if (selected)
            {
                // Tighter spacing fits the selected layout; the larger values space out the
                // not-selected one.
                _delimeter1.preferredHeight = 4;
                _delimeter2.preferredHeight = 12;
            }
            else
            {
                _delimeter1.preferredHeight = 13;
                _delimeter2.preferredHeight = 39;
            }
        }

        void ICoopBattlePointPageAllies.SetLocalAvailableUnitsDescription(string text)
        {
            _localPlayerUnitsDescription.text = text;
        }

        void ICoopBattlePointPageAllies.SetLocalPlayerAvailableUnits(IList<ICoopUnit> units, ICoopBattleMap coopMap,
                                                                     System.Action<ICoopUnit> dropHandler, IHeroSlotViewModel hero, IHeroData squadHero)
        {

            // Hands each unit view the same list given to this call.
            IList<ICoopUnit> UnitsFactory()
            {
                return units;
            }

            var slots = 0;
            // Set when any slot is added or removed, and passed negated to the scroll helper.
            var changeSibling = false;
            if (hero != null)
            {
                if (_heroSlot == null)
                {
                    _heroSlot = Instantiate(_heroSlotPrefab, _localPlayerUnitsHolder.transform, false);
                    // The hero slot always goes first, ahead of unit views that were created
                    // earlier.
                    _heroSlot.transform.SetAsFirstSibling();
                    changeSibling = true;
                }
                _heroSlot.SetViewModel(hero);
                slots++;
            }
            else if (_heroSlot != null)
            {
                Destroy(_heroSlot.gameObject);
                _heroSlot= null;
                changeSibling = true;
            }

            // Extra views are removed from the end, so the views that remain keep their positions
            // and are simply reassigned.
            while (_availableUnits.Count > units.Count)
            {
                Destroy(_availableUnits[_availableUnits.Count - 1].gameObject);
                _availableUnits.RemoveAt(_availableUnits.Count - 1);
                changeSibling = true;
            }
            while (_availableUnits.Count < units.Count)
            {
                var unitView = Instantiate(_unitViewPrefab, _localPlayerUnitsHolder.transform, false);
                _availableUnits.Add(unitView);
                changeSibling = true;
            }
            for (var index = 0; index < _availableUnits.Count; index++)
            {
                var availableUnit = _availableUnits[index];
                // These are units the player can still send, so their info keeps the resurrect action.
                availableUnit.SetUnit(units[index], coopMap, UnitsFactory, false);
                availableUnit.SetHero(squadHero);
                availableUnit.SetMap(coopMap);
                slots++;
            }

            // The drop area reports two values, and only the unit goes on to the caller.
            _localPlayerUnitsDropArea.SetDropHandler((unit, _) => dropHandler.Invoke(unit));

            // The hero slot and each unit count as one slot each. Example: a hero plus 8 units
            // gives 9 slots, which enables scrolling, while 8 units and no hero do not.
            UIUtils.SetScrollEnabledAndAligned(slots > 8, _scroll, _localPlayerUnitsHolder, !changeSibling);
        }
    }
}
