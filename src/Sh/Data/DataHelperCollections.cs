/*
 * Builds an in-memory model of card collections from settings messages and answers lookups of
 * cards, sets and card drop sources. Five message readers share one data reader given through
 * SetDataReader. LazyInit runs at the start of each lookup and reads the readers once. It turns
 * the raw settings into cards, then into sets whose groups and collections point at those cards.
 * Clear empties the readers and marks the model for rebuild, so the next lookup reads the data
 * again. Cards must be built before sets, because building a collection resolves its card ids
 * through GetCard.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Collections.Data;
using Sh.Settings;
using Sh.Utils.Log;
using CollectionCard = Sh.Collections.Data.CollectionCard;
using CollectionSet = Sh.Collections.Data.CollectionSet;
using CollectionGroup = Sh.Collections.Data.CollectionGroup;
using Log = Sh.Utils.Log;

namespace Sh.Data
{
    public class DataHelperCollections : IDataHelperElement
    {
        /// <summary>
        /// Model objects rebuilt by LazyInit. They keep their contents after Clear until the next
        /// LazyInit replaces them.
        /// </summary>
        private readonly List<CollectionSet> _sets = new List<CollectionSet>();
        private readonly List<CollectionCard> _cards = new List<CollectionCard>();

        /// <summary>
        /// Raw drop settings copied out of the readers, so drop-source queries work on these lists
        /// instead of the readers.
        /// </summary>
        private readonly List<CollectionsDropSettings> _dropSettings = new List<CollectionsDropSettings>();
        private readonly List<CollectionsSmartDropGroup> _smartDropSettings = new List<CollectionsSmartDropGroup>();

        private readonly IMessagesCollection<Settings.CollectionCard> _cardsData;
        private readonly IMessagesCollection<Settings.CollectionSet> _collectionsSetsData;
        private readonly IMessagesCollection<CollectionsDropSettings> _dropSettingsData;
        private readonly IMessagesCollection<CollectionsSmartDropGroup> _smartDropsData;
        private readonly IMessagesCollection<CollectorPassSettings> _collectorPassData;

        /// <summary>
        /// True once LazyInit has run since construction or since the last Clear.
        /// </summary>
        private bool _inited;

        public DataHelperCollections()
        {
            _cardsData = MessagesReaderFactory.CreateForRepeated(Settings.CollectionCard.DefaultInstance, 914u);
            _collectionsSetsData = 
                MessagesReaderFactory.CreateForRepeated(Settings.CollectionSet.DefaultInstance, 906u);
            _dropSettingsData = MessagesReaderFactory.CreateForRepeated(CollectionsDropSettings.DefaultInstance, 
                930u);
            
            _smartDropsData =
                MessagesReaderFactory.CreateForRepeated(CollectionsSmartDropGroup.DefaultInstance, 938u);
            
            _collectorPassData = 
                MessagesReaderFactory.CreateForRepeated(CollectorPassSettings.DefaultInstance, 946u);
        }

        public void SetDataReader(LazyCodedInputStreamReader reader)
        {
            _cardsData.SetDataReader(reader);
            _collectionsSetsData.SetDataReader(reader);
            _dropSettingsData.SetDataReader(reader);
            _smartDropsData.SetDataReader(reader);
            _collectorPassData.SetDataReader(reader);
        }

        public void Clear()
        {
            _cardsData.Clear();
            _collectionsSetsData.Clear();
            _dropSettingsData.Clear();
            _smartDropsData.Clear();
            _collectorPassData.Clear();
            _inited = false;
        }

        public void LazyInit()
        {
            if (_inited)
                return;
            
            // Set before anything is built, so the nested GetCard calls made while sets are built
            // return from LazyInit at once instead of starting the build again.
            _inited = true;

            var cardsData = _cardsData.GetCollection();
            var collectionsSetsData = _collectionsSetsData.GetCollection();
            var dropSettings = _dropSettingsData.GetCollection();
            var smartDropsData = _smartDropsData.GetCollection();
            var collectorPass = _collectorPassData.GetCollection();
            
            _dropSettings.Clear();
            _dropSettings.AddRange(dropSettings);
            
            _smartDropSettings.Clear();
            _smartDropSettings.AddRange(smartDropsData);

            // Cards are filled before sets because CreateCollection looks cards up in _cards. In
            // the reverse order, collections would come out empty or would hold cards from a
            // previous build.
            _cards.Clear();
            _cards.AddRange(cardsData.Select(cardData => new CollectionCard(cardData)));
            
            _sets.Clear();
            _sets.AddRange(collectionsSetsData.Select(data => CreateSet(data, collectorPass)));
        }

        private CollectionSet CreateSet(Settings.CollectionSet setData, ReadOnlyCollection<CollectorPassSettings> collectorPass)
        {
            // Takes the first pass settings whose set id matches. A missing entry is logged and
            // replaced by the default instance, so the set is still built.
            var passSettings = collectorPass.FirstOrDefault(settings => settings.CollectionSetId == setData.Id);
            if (passSettings == null)
            {
                Log.Logger.Error("DataHelperCollections.CreateSet no pass settings for collectionSet");
                passSettings = CollectorPassSettings.DefaultInstance;
            }
                
            // The same pass settings object is handed to the set and to every group in it.
            return new CollectionSet(setData, setData.CollectionGroupsList.Select(data => CreateGroup(data, passSettings)).ToList().AsReadOnly(), passSettings);
        }

        private CollectionGroup CreateGroup(Settings.CollectionGroup groupData, CollectorPassSettings collectorPassSettings)
        {
            return new CollectionGroup(groupData, groupData.CollectionsList.Select(CreateCollection).ToList().AsReadOnly(), collectorPassSettings);
        }

        private CardsCollection CreateCollection(Settings.Collection groupDataCollections)
        {
            // Card ids with no matching card are dropped after GetCard logs them. For example, a
            // collection listing ids 5, 7 and 9 where 7 is missing ends up holding two cards.
            return new CardsCollection(groupDataCollections, groupDataCollections.CardIdsList.Select((cardId, index) => GetCard(cardId)).Where(card => card != null).ToList().AsReadOnly());
        }

        /// <summary>
        /// Logs a missing id and returns null. GetCardByIdSafe does the same search without
        /// logging.
        /// </summary>
        public CollectionCard GetCard(int id)
        {
            LazyInit();
            
            var card = GetCardByIdSafe(id);
            if (card == null)
                Log.Logger.ErrorFormat("DataHelperCollections.GetCardById no card with id {0}", id);

            return card;
        }

        private CollectionCard GetCardByIdSafe(int id)
        {
            LazyInit();
            
            // Linear scan in load order, so with duplicate ids the first card wins.
            for (var i = 0; i < _cards.Count; ++i)
                if (_cards[i].Id == id)
                    return _cards[i];
            return null;
        }

        public CollectionSet GetSetById(int setId)
        {
            LazyInit();
            
            // Linear scan in load order. An unknown id is logged and answered with null.
            for (var i = 0; i < _sets.Count; ++i)
                if (_sets[i].Id == setId)
                    return _sets[i];
            
            Log.Logger.ErrorFormat("DataHelperCollections.GetSetById no set with id {0}", setId);

            return null;
        }
        
        /// <summary>
        /// Collects the distinct client views of each drop setting of the given set whose smart
        /// drop group contains the card. An unknown set id gives an empty list.
        /// </summary>
        public ReadOnlyCollection<ClientDropSourceView> GetCardDropSources(int cardId, int collectionSetId)
        {
            LazyInit();

            var sources = new List<ClientDropSourceView>();
            // Only the first drop settings entry for the set id is used.
            var settings = _dropSettings.FirstOrDefault(settings => settings.CollectionsSetId == collectionSetId);
            if (settings == null)
            {
                Log.Logger.Error("DataHelperCollections.GetCardDropSources no data for given setId");
                return sources.AsReadOnly();
            }

            foreach (var collectionsDropSetting in settings.DropSettingsList)
            {
                var smartGroupId = collectionsDropSetting.SmartDropGroupId;
                var group = _smartDropSettings.FirstOrDefault(group => group.Id == smartGroupId);
                if (group == null)
                {
                    Log.Logger.Error("DataHelperCollections.GetCardDropSources no smart group for given smartGroupId");
                    // A drop setting pointing at an unknown smart group is logged and skipped, and
                    // the remaining settings still count.
                    continue;
                }

                if (group.CardDropsList.Any(drop => drop.CardId == cardId))
                {
                    // Equal views are added once. Two drop settings that share a view and both
                    // drop the card therefore yield a single entry.
                    if (!sources.Any(view => view.Equals(collectionsDropSetting.ClientView)))
                    {
                        sources.Add(collectionsDropSetting.ClientView);
                    }
                }
            }

            return sources.AsReadOnly();
        }
    }
}
