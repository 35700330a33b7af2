/*
 * Shows a participant's empty slots for a point that is not selected yet: a title, an optional
 * empty hero slot and a number of empty unit slots. Backgrounds switch between player and ally
 * looks depending on whether the participant is local. SetUnits rebuilds the slots only when the
 * count or the hero flag changes, and the last values are cached for that check. The panel width
 * comes from the shared width extension.
 */
using Sh.Coop.BattleMap;
using Sh.UnityUI.Dialogs.Coop.BattleMap.BattlePoint;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
    public class CoopBattlePointNotSelectedPointParticipantView : MonoBehaviour, ICoopBattlePointNotSelectedPointParticipantView
    {
        [SerializeField]
        private Text _titleLabel;
        [SerializeField]
        private CoopBattlePointNotSelectedUnitView _notSelectedUnitViewPrefab;
        [SerializeField]
        private HeroSlotView _heroSlotViewPrefab;
        [SerializeField]
        private RectTransform _unitsHolder;
        [SerializeField]
        private RectTransform _mainObject;
        [SerializeField]
        private Image _background;
        [SerializeField]
        private Sprite _playerBackgroundSprite;
        [SerializeField]
        private Sprite _allyBackgroundSprite;

        /// <summary>
        /// Cached slot count and hero flag from the last build. They start at 0 and false, so a
        /// first call with those values builds nothing.
        /// </summary>
        private int _unitsCount;
        private bool _hasHero;

        public void SetTitle(string text)
        {
            _titleLabel.text = text;
        }

        public void SetUnits(bool local, int maxUnitsCount, bool hasHero)
        {
            _background.sprite = local ? _playerBackgroundSprite : _allyBackgroundSprite;
            // The background is set before the early return, so switching local and remote still
            // updates it when the layout is unchanged.
            if (_unitsCount == maxUnitsCount && _hasHero == hasHero)
            {
                return;
            }
            _unitsCount = maxUnitsCount;
            _hasHero = hasHero;
            // Old slots are destroyed, then unparented so they leave the holder at once.
            foreach (Transform child in _unitsHolder)
            {
                Destroy(child.gameObject);
            }
            _unitsHolder.DetachChildren();
            if (_hasHero)
            {
                var heroSlotView = Instantiate(_heroSlotViewPrefab, _unitsHolder, false);
                // A pale green frame marks the local player's empty hero slot and a pale blue
                // frame an ally's.
                var emptySlotViewModel = new EmptyHeroSlotViewModel(local ? HeroSlotFrameType.PaleGreen : HeroSlotFrameType.PaleBlue, HeroSlotGeometryType.Default);
                // The player's own empty hero slot takes the player's tint, an ally's the ally tint.
                emptySlotViewModel.SetIconBackgroundType(local ? HeroSlotIconBackgroundType.PlayerTransparent : HeroSlotIconBackgroundType.AllyTransparent);
                heroSlotView.SetViewModel(emptySlotViewModel);
            }
            // One empty unit slot per allowed unit. It comes after the hero slot, so the hero
            // stays first in the holder.
            for(var index = 0; index < maxUnitsCount; index++)
            {
                var unitView = Instantiate(_notSelectedUnitViewPrefab, _unitsHolder, false);
                unitView.SetEmpty(local);
            }
        }

        public void SetWidth(CoopBattlePointParticipantWidth value)
        {
            // Only the width changes; the current height is kept.
            _mainObject.sizeDelta = new Vector2(value.GetWidth(), _mainObject.sizeDelta.y);
        }
    }
}
