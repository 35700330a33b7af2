/*
 * Adapts static mob settings to the enemy slot, resolving the battle class once at construction
 * and using it for the class sprite and its visibility. A click opens the mob description dialog.
 */
using Scripts.UnityUI.Dialogs;
using Sh.Data.Mobs;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Components.Slots.Enemy
{
    public class EnemySlotMobSettingsViewModel : IEnemySlotViewModel
    {
        private readonly IMobSettings _mobSettings;
        private readonly BattleClass _battleClass;

        public EnemySlotMobSettingsViewModel(IMobSettings mobSettings)
        {
            _mobSettings = mobSettings;
            _battleClass = DataHelper.GetBattleClass(_mobSettings.GetBattleClassType());
        }

        public Sprite GetBattleClassSprite()
        {
            return Main.Instance.SpriteStorages.BattleClasses.GetSprite(_battleClass.Icon);
        }

        public IRawImageIconApplier GetIconApplier()
        {
            return new DynamicIconRawImageIconApplier(_mobSettings.GetIconName());
        }

        public bool IsBattleClassVisible()
        {
            // A class with a null or empty icon name hides the class image and its backing in the
            // slot.
            return string.IsNullOrEmpty(_battleClass.Icon) == false;
        }

        public bool IsBoss()
        {
            return _mobSettings.IsBoss();
        }

        public void HandleClick()
        {
            PveMobDescription dialog = Main.Instance.GuiManager.ShowDialog<PveMobDescription>();
            // The dialog receives a fresh view model over the same settings rather than this
            // instance, plus the resolved class and the settings' description.
            dialog.Init(new EnemySlotMobSettingsViewModel(_mobSettings), _battleClass, _mobSettings.GetDescription());
        }
    }
}
