/*
 * Builds each kind of inventory item decorator view at most once per instance, by delegating to a
 * wrapped InventoryItemContentFactory and keeping the result in a dictionary keyed by the view's
 * type. Later requests for the same type return the cached view. HideAllContents hides every view
 * built so far.
 */
using System;
using System.Collections.Generic;

namespace Sh.UnityUI
{
    public class CachedInventoryItemContentFactory : IInventoryItemContentFactory
    {
        private readonly InventoryItemContentFactory _factory;

        /// <summary>
        /// Holds one decorator per concrete view type, added the first time that type is requested.
        /// No code here removes entries, so the set only grows.
        /// </summary>
        private readonly Dictionary<Type, IInventoryItemDecorator> _cache =
            new Dictionary<Type, IInventoryItemDecorator>();

        public CachedInventoryItemContentFactory(InventoryItemContentFactory factory)
        {
            _factory = factory;
        }

        public void HideAllContents()
        {
            foreach (var content in _cache)
            {
                content.Value.Hide();
            }
        }

        /// <summary>
        /// True only once the matching Create method has run for TContent on this instance.
        /// </summary>
        public bool Exists<TContent>()
        {
            return _cache.ContainsKey(typeof(TContent));
        }

        /// <summary>
        /// On a cache miss it calls the supplied factory method (one of _factory's Create methods)
        /// and stores the result under typeof(TContent). The cast cannot fail for an entry added
        /// here, because each key is stored with an instance of that same type.
        /// </summary>
        TContent GetOrCreate<TContent>(Func<TContent> factoryMethod)
            where TContent : IInventoryItemDecorator
        {
            IInventoryItemDecorator content;
            if (_cache.TryGetValue(typeof(TContent), out content))
            {
                return (TContent) content;
            }

            content = factoryMethod.Invoke();
            _cache.Add(typeof(TContent), content);
            return (TContent) content;
        }

        public InventoryItemDecoratorEquipmentView CreateEquipmentView()
        {
            return GetOrCreate(_factory.CreateEquipmentView);
        }

        public InventoryItemDecoratorEquipmentWithCustomView CreateEquipmentWithCustomView()
        {
            return GetOrCreate(_factory.CreateEquipmentWithCustomView);
        }

        public InventoryItemDecoratorGemstoneView CreateGemstoneView()
        {
            return GetOrCreate(_factory.CreateGemstoneView);
        }

        public InventoryItemDecoratorEquipmentGemstonesView CreateEquipmentGemstones()
        {
            return GetOrCreate(_factory.CreateEquipmentGemstones);
        }

        public InventoryItemDecoratorRuneView CreateRuneView()
        {
            return GetOrCreate(_factory.CreateRuneView);
        }

        public InventoryItemDecoratorRelicCardView CreateRelicCardView()
        {
            return GetOrCreate(_factory.CreateRelicCardView);
        }
    }
}
