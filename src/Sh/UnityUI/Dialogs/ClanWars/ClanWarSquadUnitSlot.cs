/*
 * Slot showing one unit of a clan-war squad. Init fills the stat, class icon, name and photo from
 * the unit entry, and stores what OnClicked needs later. On click, the units pool returns a unit
 * for the entry, built with the stored stat modifiers and player id, and that unit is passed to
 * the callback.
 */
using System;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.Units;
using Sh.Units.Stats;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars
{
    public class ClanWarSquadUnitSlot : MonoBehaviour
    {
        [SerializeField]
        private Text _statValue;

        [SerializeField]
        private GameObject _classContainer;

        [SerializeField]
        private Image _classImage;

        [SerializeField]
        private RawImage _photo;

        [SerializeField]
        private Text _unitName;

        private UnitEntry _unitEntry;

        private int _playerId;

        /// <summary>
        /// Callback given the Unit built from this slot's entry. When it is null, clicks do
        /// nothing.
        /// </summary>
        private Action<Unit> _clickAction;

        private UnitsPool _unitsPool;

        private IModifiedStatsContainer _statModifiersContainer;

        public void Init(UnitEntry unit, Action<Unit> onUnitClicked, int playerId, UnitsPool unitsPool, IModifiedStatsContainer statModifiersContainer)
        {
            _statModifiersContainer = statModifiersContainer;
            _unitsPool = unitsPool;
            _unitEntry = unit;
            _playerId = playerId;
            _clickAction = onUnitClicked;
            // _statValue and _unitName are checked for null so a prefab can leave them out.
            // _classContainer, _classImage and _photo are used without checks.
            if (_statValue != null)
            {
                _statValue.text = UnitEntryHelper.GetFighterStat(_unitEntry).ToString();
            }
            BattleClassType battleClass = UnitEntryHelper.GetBattleClass(_unitEntry);
            // BattleClassType.NONE hides the class icon instead of looking up a sprite.
            if (battleClass == BattleClassType.NONE)
            {
                _classContainer.SetActive(value: false);
            }
            else
            {
                // Class settings give the icon name, which is looked up in the shared battle-class
                // sprite storage.
                BattleClass battleClassSettings = DataHelper.GetBattleClass(battleClass);
                _classImage.sprite = Main.Instance.SpriteStorages.BattleClasses.GetSprite(battleClassSettings.Icon);
                _classContainer.SetActive(value: true);
            }
            if (_unitName != null)
            {
                _unitName.text = _unitEntry.Name;
            }
            // The photo is applied from the unit entry and then forced active.
            UnitPhotoComponent.Apply(_photo, unit);
            _photo.gameObject.SetActive(value: true);
        }

        /// <summary>
        /// The pool is asked for a unit only on click, not in Init.
        /// </summary>
        public void OnClicked()
        {
            if (_clickAction != null)
            {
                _clickAction(_unitsPool.GetUnitOrCreateFor(_unitEntry, _statModifiersContainer, _playerId, true));
            }
        }
    }
}
