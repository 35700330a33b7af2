/*
 * Base enemies panel that shows a power value and a list of enemy views, reusing hidden views from
 * a pool. SetEnemies either refills the views already on screen in place or, when the count
 * changes, returns them all to the pool and takes a fresh set. The caller's prepare callback fills
 * each view.
 */
using System;
using System.Collections.Generic;

using Sh.Coop.BattleMap.Enemies;
using Sh.Utils;

using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
    public class CoopBattlePointEnemiesView : MonoBehaviour
    {
        [SerializeField]
        private Text _mobsPowerValueLabel;
        [SerializeField]
        private CoopBattlePointEnemyView _mobViewPrefab;
        [SerializeField]
        private RectTransform _mobsHolder;

        /// <summary>
        /// Hidden views kept for reuse. Views are taken from and added to the end, so the most
        /// recently stored view is reused first.
        /// </summary>
        private readonly List<CoopBattlePointEnemyView> _storedEnemies = new List<CoopBattlePointEnemyView>();
        /// <summary>
        /// Views currently shown, in the same order as the last enemy list.
        /// </summary>
        private readonly List<CoopBattlePointEnemyView> _enemies = new List<CoopBattlePointEnemyView>();
  
        private CoopBattlePointEnemyView RestoreEnemy()
        {
            CoopBattlePointEnemyView view;
            if (_storedEnemies.Count > 0)
            {
                view = _storedEnemies[_storedEnemies.Count - 1];
                _storedEnemies.RemoveAt(_storedEnemies.Count - 1);
            }
            else
            {
                // The pool is empty, so a new view is created under the holder, keeping the
                // prefab's local layout.
                view = Instantiate(_mobViewPrefab, _mobsHolder, false);
              
            }
            view.gameObject.SetActive(true);
            return view;
        }

        private void StoreEnemy(CoopBattlePointEnemyView point)
        {
            point.gameObject.SetActive(false);
            _storedEnemies.Add(point);

        }

        public void SetPower(int power)
        {
            _mobsPowerValueLabel.text = StringUtils.FormatInt(power);
        }

        public void SetEnemies(IList<ICoopMobEnemy> enemies,
                               Action<ICoopMobEnemy, ICoopBattlePointEnemyView> prepare)
        {
            // With an equal count, existing views are reused by index with no activation churn.
            // Any change returns all of them to the pool. Example: 3 shown and 5 requested stores
            // 3, then restores those 3 and instantiates 2 more.
            var recreate = _enemies.Count != enemies.Count;
            if (recreate)
            {
                foreach (var enemy in _enemies)
                {
                    StoreEnemy(enemy);
                }
                _enemies.Clear();
            }
            for (var index = 0; index < enemies.Count; index++)
            {
                var enemy = enemies[index];
                var enemyInf = enemy;
                var enemyView = recreate ? RestoreEnemy() : _enemies[index];
                if (recreate)
                {
                    _enemies.Add(enemyView);
                }
                prepare(enemyInf, enemyView);
                // Sibling order follows the list index, because pooled views may sit anywhere
                // among the holder's children.
                enemyView.transform.SetSiblingIndex(index);
            }
        }
    }
}
