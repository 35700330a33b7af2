/*
 * Shows one carousel row, either as a split line or as gem views created from a prefab and reused
 * across Init calls.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Gemstones.Carousel
{
    public class GemCarouselRow : CarouselItem<GemCarouselRowData>
    {
        [SerializeField] private GameObject _splitLine;
        [SerializeField] private GemDragItem _itemPrefab;
        /// <summary>
        /// Views are kept at the same index as their DataItems entry; the list only grows, so a row
        /// never destroys views.
        /// </summary>
        private readonly List<GemDragItem> _gemItems = new List<GemDragItem>();
        public override GemCarouselRowData Data { get; protected set; }

        public override void Init(GemCarouselRowData data)
        {
            this.Data = data;
            _splitLine.SetActive(this.Data.IsSplitline);
            // A split-line row shows only the line and does not touch the gem views.
            if (this.Data.IsSplitline)
            {
                return;
            }
            InitGemViews();
        }

        private void InitGemViews()
        {
            for (int index = 0; index < this.Data.DataItems.Count; index++)
            {
                // A view is created only when the list is shorter than the item list, so 3
                // existing views and 5 items create two more; new views start hidden.
                if (_gemItems.Count <= index)
                {
                    GemDragItem gemItem = Instantiate(_itemPrefab);
                    gemItem.transform.SetParent(this.transform, false);
                    gemItem.gameObject.SetActive(false);
                    _gemItems.Add(gemItem);
                }
                // An item with a count of zero or less leaves its view as it was; Init never hides
                // views, so hiding stale views relies on Clear.
                if (this.Data.DataItems[index].Count() <= 0)
                {
                    continue;
                }
                _gemItems[index].Init(this.Data.DataItems[index]);
                _gemItems[index].gameObject.SetActive(true);
            }
        }

        public override void Clear()
        {
            _splitLine.SetActive(false);
            for (int index = 0; index < _gemItems.Count; index++)
            {
                _gemItems[index].gameObject.SetActive(false);
            }
        }
    }
}
