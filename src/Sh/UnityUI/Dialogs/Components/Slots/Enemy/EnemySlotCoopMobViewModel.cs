/*
 * Adapts a co-op battle map mob to the enemy slot: the battle class is looked up once in the
 * constructor, and the photo, class icon and boss state are answered from the mob and that class.
 * Clicking it does nothing.
 */
using Sh.Coop.BattleMap.Enemies;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Components.Slots.Enemy
{
    public class EnemySlotCoopMobViewModel : IEnemySlotViewModel
    {
        private readonly BattleClass _battleClass;
        private readonly ICoopMobEnemy _enemy;

        public EnemySlotCoopMobViewModel(ICoopMobEnemy enemy)
        {
            _enemy = enemy;
            _battleClass = DataHelper.GetBattleClass(enemy.GetBattleClassType());
        }

        public Sprite GetBattleClassSprite()
        {
            return Main.Instance.SpriteStorages.BattleClasses.GetSprite(_battleClass.Icon);
        }

        public IRawImageIconApplier GetIconApplier()
        {
            return new DynamicIconRawImageIconApplier(_enemy.GetIcon());
        }

        public bool IsBattleClassVisible()
        {
            return string.IsNullOrEmpty(_battleClass.Icon) == false;
        }

        public bool IsBoss()
        {
            // Boss state comes from the class type alone; only MOBBOSS counts.
            return _enemy.GetBattleClassType() == BattleClassType.MOBBOSS;
        }

        public void HandleClick()
        {
        }
    }
}
