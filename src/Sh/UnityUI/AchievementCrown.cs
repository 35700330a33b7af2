/*
 * Shows one crown of an achievement: Init picks a background and crown sprite pair from _allCrowns
 * and shows the crown only if completed, while PlayAnimation reveals the crown with an animation
 * and marks it completed, which IsCompleted then reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class AchievementCrown : MonoBehaviour
    {
        [Serializable]
        private struct Crown
        {
            public Sprite BackgroundSprite;
            public Sprite CrownSprite;
        }

        [SerializeField] private Animator _animator;
        [SerializeField] private Image _activeCrownBackground;
        [SerializeField] private Image _activeCrown;
        [SerializeField] private List<Crown> _allCrowns;

        private bool _completed;

        public bool IsCompleted()
        {
            return _completed;
        }

        public void Init(int currentLevel, int maxLevel, bool completed)
        {
            _completed = completed;
            int maxCrowns = DataHelper.Achievements.GetMaxAchievementLevel();
            // Aligns the achievement's levels to the end of _allCrowns, so its last level uses the
            // last crown; e.g. a maximum of 5 with maxLevel 3 and currentLevel 1 gives 5 - 3 + 1 -
            // 1 = 2.
            int crownIndex = maxCrowns - maxLevel + currentLevel - 1;
            if (crownIndex < 0 || crownIndex >= _allCrowns.Count)
            {
                Debug.LogErrorFormat("unknown achievement level (current: {0}, max: {1})", currentLevel, maxLevel);
                // On a bad index the sprites are left as they were, though _completed has already
                // been stored.
                return;
            }
            var crown = _allCrowns[crownIndex];
            _activeCrownBackground.sprite = crown.BackgroundSprite;
            _activeCrownBackground.SetNativeSize();
            _activeCrown.sprite = crown.CrownSprite;
            _activeCrown.SetNativeSize();
            _activeCrown.gameObject.SetActive(completed);
        }

        public void PlayAnimation()
        {
            _activeCrown.gameObject.SetActive(true);
            // Rebind resets the Animator so the clip starts from its beginning even after an
            // earlier play.
            _animator.Rebind();
            _animator.Play("AchievementCrown");
            _completed = true;
        }
    }
}
