/*
 * Adapts a battle object to the enemy slot, drawing its photo from the unit itself and its class,
 * boss state and description from mob settings found by the unit's SourceId. A click opens the mob
 * description dialog for the battle object.
 */
using Scripts.UnityUI.Dialogs;
using Sh.Data.Mobs;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Components.Slots.Enemy
{
    public class EnemySlotUnitViewModel : IEnemySlotViewModel
    {
        private readonly BattleObject _unit;
        private readonly IMobSettings _mobSettings;
        private readonly BattleClass _battleClass;

        public EnemySlotUnitViewModel(BattleObject unit)
        {
            _unit = unit;
            // Without a unit, an error is logged and EmptyMobSettings.Instance is used instead, so
            // the class lookup and later calls still receive settings rather than null.
            if (_unit.HasUnit)
            {
                int mobSettingsId = _unit.Unit.SourceId;
                _mobSettings = DataHelper.GetMobSettings(mobSettingsId);
            }
            else
            {
                Sh.Utils.Log.Logger.Error("EnemySlot.SetEnemy no battle unit");
                _mobSettings = EmptyMobSettings.Instance;
            }

            // Resolved after the branch so it works for both found and empty settings.
            _battleClass = DataHelper.GetBattleClass(_mobSettings.GetBattleClassType());
        }

        public Sprite GetBattleClassSprite()
        {
            return Main.Instance.SpriteStorages.BattleClasses.GetSprite(_battleClass.Icon);
        }

        public IRawImageIconApplier GetIconApplier()
        {
            return new UnitPhotoRawIconApplier(_unit, Sh.Units.UnitPhotoSettings.Default.DestroyUnit());
        }

        public bool IsBattleClassVisible()
        {
            return string.IsNullOrEmpty(_battleClass.Icon) == false;
        }

        public bool IsBoss()
        {
            return _mobSettings.IsBoss();
        }

        public void HandleClick()
        {
            PveMobDescription dialog = Main.Instance.GuiManager.ShowDialog<PveMobDescription>();
            dialog.Init(_unit, _battleClass, _mobSettings.GetDescription());
        }
    }
}
