/*
 * Lists unit items in a horizontal row, showing a no-units text when none are active and enabling
 * scrolling past six active items.
 */
using Sh.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace Sh.UnityUI.BattleInfo
{
    public class UnitsView : MonoBehaviour
    {
        [SerializeField] private Text _text;
        [SerializeField] private Text _noUnitsText;
        [SerializeField] private HorizontalLayoutGroup _container;
        [SerializeField] private ScrollRect _scroll;
        
        public void SetUnits(List<Transform> units)
        {
            // Existing children go through UIUtils.DestroyChildren before the new items are
            // reparented into the container.
            UIUtils.DestroyChildren(_container.transform);
            foreach(var unit in units)
                unit.SetParent(_container.transform, false);
            RefreshUnits();
        }

        /// <summary>
        /// Only active children count, so RefreshUnits can be called again after items are shown or
        /// hidden.
        /// </summary>
        private int GetUnitsCount()
        {
            var count = 0;
            for (var i = 0; i < _container.transform.childCount; i++)
            {
                if (_container.transform.GetChild(i).gameObject.activeSelf)
                    count++;
            }
            return count;
        }

        public void RefreshUnits()
        {
            var count = GetUnitsCount();
            
            _noUnitsText.gameObject.SetActive(count == 0);
            _scroll.gameObject.SetActive(count > 0);

            // Example: 7 active units pass true, 6 pass false.
            UIUtils.SetScrollEnabledAndAligned(count > 6, _scroll, _container);
        }

        public void SetTitle(string title)
        {
            _text.text = title;
        }

        public void SetTopIndent(int indent)
        {
            _container.padding.top = indent;
        }

        public void HideNoUnitsText()
        {
            _noUnitsText.gameObject.SetActive(false);
        }
    }
}
