/*
 * A carousel cell that shows one of several content prefabs depending on the item's type. It keeps
 * one cached instance per type and swaps the active one on each Init. Awake seeds the cache with a
 * wall post already placed in the cell, so that type needs no instantiation.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
namespace Sh.UnityUI
{
    public class FakeSocialCarouselItem : CarouselItem<IFakeSocialCarouselItem>
    {
        [SerializeField]
        private RectTransform _contentHolder;
        [SerializeField]
        private FakeSocialWallpost _cachedWallPost;
        [SerializeField]
        private List<FakeSocialCarouselItemContent> _contentPrefabs;

        private FakeSocialCarouselItemContent _currentContent;

        /// <summary>
        /// One instance per item type, created on demand and reused as the cell is recycled.
        /// </summary>
        private readonly Dictionary<FakeSocialCarousel.SocialCarouselItemType, FakeSocialCarouselItemContent> _contentCache =
            new Dictionary<FakeSocialCarousel.SocialCarouselItemType, FakeSocialCarouselItemContent>();

        public override IFakeSocialCarouselItem Data
        {
            get;
            protected set;
        }

        void Awake()
        {
            if (_cachedWallPost != null)
            {
                _contentCache.Add(_cachedWallPost.GetItemType(), _cachedWallPost);
                _currentContent = _cachedWallPost;
            }
        }

        /// <summary>
        /// Instantiates the first prefab whose GetItemType matches the requested type.
        /// Enumerable.First throws if no prefab matches.
        /// </summary>
        private FakeSocialCarouselItemContent GetOrCreateContent(FakeSocialCarousel.SocialCarouselItemType type)
        {
            if (_contentCache.ContainsKey(type))
            {
                return _contentCache[type];
            }

            var prefab = _contentPrefabs.First(element => element.GetItemType() == type);
            var instance = Instantiate(prefab, _contentHolder, false);

            _contentCache.Add(type, instance);
            return instance;
        }

        public override void Init(IFakeSocialCarouselItem data)
        {
            Data = data;

            // A cell with no content yet gets the content for its first data.
            if (_currentContent == null)
            {
                _currentContent = GetOrCreateContent(Data.GetItemType());
                _currentContent.gameObject.SetActive(true);
            }

            // When recycled for an item of another type, the old content is hidden rather than
            // destroyed so the cache can reuse it.
            if (_currentContent.GetItemType() != data.GetItemType())
            {
                _currentContent.gameObject.SetActive(false);
                _currentContent = GetOrCreateContent(Data.GetItemType());
                _currentContent.gameObject.SetActive(true);
            }

            _currentContent.Refresh(Data);

            // The GameObject is renamed to match the item on each Init.
            gameObject.name = Data.GetGameObjectName();
        }

        public override void Clear()
        {
        }
    }
}
