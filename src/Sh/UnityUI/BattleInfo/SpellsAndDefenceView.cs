/*
 * Fills one horizontal row with spell or defence items and chooses between a scrolling and a
 * centered layout. Clear hides both titles, both placeholders and every existing child; SetSpells
 * and SetDefences then each show their own title and either a placeholder or their items. Showing
 * items of one kind hides the title and placeholder of the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.BattleInfo
{
    public class SpellsAndDefenceView : MonoBehaviour
    {
        [SerializeField] private HorizontalLayoutGroup _rootTransform;

        [SerializeField] private Text _spellsTitleText;
        [SerializeField] private Text _noSpellsText;
        [SerializeField] private Text _defenceTitleText;
        [SerializeField] private Text _noDefenceText;
        [SerializeField] private ScrollRect _scroll;

        /// <summary>
        /// Above this many children the row scrolls from the left; at or below it the content is
        /// centered and scrolling is off.
        /// </summary>
        private const int MaxItemsCountWithoutScroll = 6;

        public void Clear()
        {
            _spellsTitleText.gameObject.SetActive(false);
            _noSpellsText.gameObject.SetActive(false);
            _defenceTitleText.gameObject.SetActive(false);
            _noDefenceText.gameObject.SetActive(false);

            for (var i = 0; i < _rootTransform.transform.childCount; i++)
                _rootTransform.transform.GetChild(i).gameObject.SetActive(false);
        }

        public void SetSpells(List<Transform> spells)
        {
            _spellsTitleText.gameObject.SetActive(true);

            // A null list and a list with no active items both end with the title and the
            // no-spells text shown, and no items are reparented.
            if (spells == null)
            {
                _noSpellsText.gameObject.SetActive(true);
                return;
            }

            var itemsCount = spells.Where(s => s.gameObject.activeSelf).Count();

            if (itemsCount == 0)
            {
                _noSpellsText.gameObject.SetActive(true);
                return;
            }

            _noSpellsText.gameObject.SetActive(false);

            _scroll.gameObject.SetActive(true);
            _defenceTitleText.gameObject.SetActive(false);
            _noDefenceText.gameObject.SetActive(false);

            // Items move into the row with worldPositionStays false, keeping their local layout
            // values rather than their world position.
            foreach (var spell in spells)
                spell.transform.SetParent(_rootTransform.transform, false);

            // Counts every child of the container, active or not, including ones Clear
            // deactivated. Example: 7 children enable scrolling, left-align the row and jump to
            // its start; 6 children center it with x reset to 0.
            if (_rootTransform.transform.childCount > MaxItemsCountWithoutScroll)
            {
                _scroll.enabled = true;
                _rootTransform.childAlignment = TextAnchor.MiddleLeft;
                _rootTransform.GetComponent<RectTransform>().pivot = new Vector2(0, 0.5f);
                _scroll.horizontalNormalizedPosition = 0;
            }
            else
            {
                // A centered pivot and x of 0 put the row in the middle of the viewport while
                // keeping its vertical position.
                var layout = _rootTransform.GetComponent<RectTransform>();
                layout.pivot = new Vector2(0.5f, 0.5f);
                layout.localPosition = new Vector3(0, layout.localPosition.y, 0);
                _scroll.enabled = false;
            }
        }

        public void SetDefences(List<Transform> defences)
        {
            _defenceTitleText.gameObject.SetActive(true);

            if (defences == null)
            {
                _noDefenceText.gameObject.SetActive(true);
                return;
            }

            var itemsCount = defences.Where(s => s.gameObject.activeSelf).Count();

            if (itemsCount == 0)
            {
                _noDefenceText.gameObject.SetActive(true);
                return;
            }

            _scroll.gameObject.SetActive(true);
            _spellsTitleText.gameObject.SetActive(false);
            _noSpellsText.gameObject.SetActive(false);

            foreach (var defence in defences)
                defence.transform.SetParent(_rootTransform.transform, false);

            if (_rootTransform.transform.childCount > MaxItemsCountWithoutScroll)
            {
                _scroll.enabled = true;
                _rootTransform.childAlignment = TextAnchor.MiddleLeft;
                _rootTransform.GetComponent<RectTransform>().pivot = new Vector2(0, 0.5f);
                _scroll.horizontalNormalizedPosition = 0;
            }
            else
            {
                var layout = _rootTransform.GetComponent<RectTransform>();
                layout.pivot = new Vector2(0.5f, 0.5f);
                layout.localPosition = new Vector3(0, layout.localPosition.y, 0);
                _scroll.enabled = false;
            }
        }
    }
}
