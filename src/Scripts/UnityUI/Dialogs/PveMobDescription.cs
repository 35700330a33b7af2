/*
 * Fills a dialog describing a PvE enemy. Each public Init overload puts a view model into the
 * enemy slot and then calls the shared private Init. That Init writes the localized class and
 * description texts and widens the content when the description runs long. A click hides the
 * dialog.
 */
using Sh;
using Sh.Coop.BattleMap.Enemies;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Components.Slots.Enemy;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs {
    
    public class PveMobDescription : BaseDialog {
        
        [SerializeField] private Text _classText;
        [SerializeField] private Text _description;
        [SerializeField] private EnemySlot _enemySlot;
        [SerializeField] private LayoutElement _contentBack;
        
        public void Init(BattleObject battleUnit, BattleClass battleClass, string description) {
            _enemySlot.SetViewModel(new EnemySlotUnitViewModel(battleUnit));
            Init(battleClass, description);
        }
        
        public void Init(IEnemySlotViewModel slotViewModel, BattleClass battleClass, string description) {
            _enemySlot.SetViewModel(slotViewModel);
            Init(battleClass, description);
        }
        
        public void Init(ICoopMobEnemy enemy) {
            BattleClass battleClass = DataHelper.GetBattleClass(enemy.GetBattleClassType());
            _enemySlot.SetViewModel(new EnemySlotCoopMobViewModel(enemy));
            Init(battleClass, enemy.GetDescriptionLid());
        }
        
        /// <summary>
        /// A null battleClass leaves the class line empty, and a null or empty description falls
        /// back to the default description key.
        /// </summary>
        private void Init(BattleClass battleClass, string description) {
            _classText.text = battleClass == null ? string.Empty : Localization.Get(battleClass.Description);
            _description.text = Localization.Get(string.IsNullOrEmpty(description) ? "LID.PveMobDescription.Default" : description);
            // Forces a layout pass so that cachedTextGenerator.lineCount counts the lines of the
            // new description instead of the previous text.
            Canvas.ForceUpdateCanvases();

            // Above 16 lines, for example 17, the content background gets a minimum width of 1000
            // units.
            if (_description.cachedTextGenerator.lineCount > 16) {
                _contentBack.minWidth = 1000f;
            }
        }

        public void OnClick() {
            Hide(false);
        }

        /// <summary>
        /// Both screen-safe-field overrides return false, so this dialog opts out of horizontal and
        /// vertical safe fields.
        /// </summary>
        public override bool ShouldHaveHorizontalScreenSafeFields() {
            return false;
        }

        public override bool ShouldHaveVerticalScreenSafeFields() {
            return false;
        }
    }
}
