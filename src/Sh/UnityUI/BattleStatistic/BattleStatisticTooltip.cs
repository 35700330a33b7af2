/*
 * Fills a battle-statistic tooltip by toggling one row per stat, then one frame later places it
 * above or below its target depending on the screen half it is in and shows the matching corner.
 */
using System.Collections;
using UnityEngine;

namespace Sh.UnityUI.BattleStatistic
{
    public class BattleStatisticTooltip : BaseTooltip
    {
        [SerializeField]
        private GameObject _physicalDamage;
        [SerializeField]
        private GameObject _magicalDamage;
        [SerializeField]
        private GameObject _physicalArmor;
        [SerializeField]
        private GameObject _magicalArmor;
        [SerializeField]
        private GameObject _healing;
        [SerializeField]
        private GameObject _splitLine;
        [SerializeField]
        private GameObject _dodge;
        [SerializeField]
        private GameObject _criticalStrike;
        [SerializeField]
        private GameObject _lastHit;
        [SerializeField]
        private GameObject _revives;
        
        [SerializeField]
        private GameObject _defaultCorner;
        [SerializeField]
        private GameObject _cornerUp;
        [SerializeField]
        private GameObject _cornerDown;

        public void InitAsStatTooltip(BattleStatisticData data, Transform topAnchor, Transform bottomAnchor)
        {
            // Physical damage shows when it is positive or when magic damage is not, so at least
            // one damage row is always visible; armor follows the same rule.
            _physicalDamage.SetActive(data.Damage > 0 || data.MagicDamage <= 0);
            _magicalDamage.SetActive(data.MagicDamage > 0);
            _physicalArmor.SetActive(data.Armor > 0 || data.MagicArmor <= 0);
            _magicalArmor.SetActive(data.MagicArmor > 0);
            _healing.SetActive(true);
            _dodge.SetActive(data.Dodge > 0);
            _criticalStrike.SetActive(data.CriticalStrike > 0);
            _lastHit.SetActive(data.Lasthit > 0);
            _revives.SetActive(data.Revives > 0);
            
            // The split line separates the base rows from the optional ones; activeSelf reflects
            // the states set just above.
            var anySupplementary = _dodge.activeSelf || _criticalStrike.activeSelf || _lastHit.activeSelf || _revives.activeSelf;
            _splitLine.SetActive(anySupplementary);

            StartCoroutine(RepositionRoutined(topAnchor, bottomAnchor));
        }

        private IEnumerator RepositionRoutined(Transform topAnchor, Transform bottomAnchor)
        {
            // Waits one frame before reading the position used for the screen-half test.
            yield return null;
            _defaultCorner.SetActive(false);
            // In the upper half the tooltip hangs from its top edge at bottomAnchor with the up
            // corner; otherwise it stands on its bottom edge at topAnchor with the down corner.
            var bottomAligned = ((RectTransform)transform).position.y / Screen.height > 0.5f;
            var rect = (RectTransform)transform;
            rect.pivot = bottomAligned ? new Vector2(0.5f, 1f) : new Vector2(0.5f, 0f);
            rect.position = bottomAligned ? bottomAnchor.position : topAnchor.position;
            _cornerUp.SetActive(bottomAligned);
            _cornerDown.SetActive(!bottomAligned);
        }
    }
}
