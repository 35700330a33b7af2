/*
 * Caches unit photos by UnitVisualId, which is the skeleton visual state plus whether the unit
 * faces left, so identical-looking units share one render. Each public Get builds that id from its
 * input and gives GetInternal a factory for a game object, which runs only on a cache miss.
 * Battle-unit overloads first return a mob icon when one exists, bypassing the cache. Each cached
 * Get adds a reference to a reference-counting photo and stamps its last use. After each Get, and
 * when a photo loses its last reference, ClearUnused disposes the oldest unreferenced photos
 * beyond 50. LockCache and UnlockCache suspend this eviction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Animations;
using Sh.Battle;
using Sh.Battle.Visualizers;
using Sh.Data.Mobs;
using Sh.ServerInteraction;
using UnityEngine;
using BattleObject = Sh.ServerInteraction.BattleObject;
using UnitEntry = Sh.ServerInteraction.UnitEntry;
using UnitViewEntry = Sh.ServerInteraction.UnitViewEntry;

namespace Sh.Units.Photo
{
    public class UnitsPhotoContainer
    {

        public UnitsPhotoContainer()
        {
        }

        #region Singleton

        private static UnitsPhotoContainer _instance;

        /// <summary>
        /// Created on first access and then shared.
        /// </summary>
        public static UnitsPhotoContainer Instance => _instance ?? (_instance = new UnitsPhotoContainer());

        #endregion

        #region Main method

        /// <summary>
        /// Unlike the other overloads, this one does not call settings.DestroyUnit. The unit's own
        /// object is photographed, and whether it is destroyed follows the settings as passed in.
        /// </summary>
        public IUnitPhotoResult Get(Unit unit, UnitPhotoSettings settings)
        {
            var visualId = new UnitVisualId(
                SkeletonVisualState.CreateFromUnit(unit, settings.ShowWeapon),
                settings.Direction == DirectionType.LEFT);

            var result = GetInternal(visualId, () => unit.gameObject, settings);

            return result;
        }

        public IUnitPhotoResult Get(Sh.Battle.BattleUnit unit, UnitPhotoSettings settings)
        {
            // A mob icon is returned directly; it is neither cached nor reference counted.
            var mobIconResult = TryGetMobIcon(unit.GetData());
            if (mobIconResult != null)
            {
                return mobIconResult;
            }

            // Called before the id is built; the factory below creates a new unit object that
            // exists only for the photo.
            settings.DestroyUnit();
            var visualId = new UnitVisualId(
                unit.CreateVisualState(settings.ShowWeapon),
                settings.Direction == DirectionType.LEFT);

            var result = GetInternal(visualId, () => UnitCreateVisualizer.CreateUnit(0, unit.GetData(), new List<BattleObject.Types.ObjectAbility>(), unit.Side, false, false, false, false).gameObject, settings);

            return result;
        }

        /// <summary>
        /// Returns null for a non-mob, unknown mob settings, an empty icon name or an icon absent
        /// from resources; in each case the caller falls back to rendering.
        /// </summary>
        private static IUnitPhotoResult TryGetMobIcon(Sh.ServerInteraction.BattleUnit battleUnit)
        {
            if (battleUnit.Type != Sh.ServerInteraction.BattleUnit.Types.Type.MOB)
            {
                return null;
            }

            IMobSettings mobSettings = DataHelper.GetMobSettings(battleUnit.SourceId);
            if (mobSettings == null)
            {
                return null;
            }

            string mobIconName = mobSettings.GetIconName();
            if (string.IsNullOrEmpty(mobIconName) || !Main.Instance.ResourcesManager.Icons.ContainsIcon(mobIconName))
            {
                return null;
            }

            return new DynamicIconPhotoResult(mobIconName);
        }

        public IUnitPhotoResult Get(BattleObject battleObject, UnitPhotoSettings settings)
        {
            var mobIconResult = TryGetMobIcon(battleObject.Unit);
            if (mobIconResult != null)
            {
                return mobIconResult;
            }

            settings.DestroyUnit();
            var visualId = new UnitVisualId(
                SkeletonVisualState.CreateFromBattleUnitData(battleObject.Unit, settings.ShowWeapon),
                settings.Direction == DirectionType.LEFT);

            var result = GetInternal(visualId, () => UnitCreateVisualizer.CreateUnit(battleObject.Id, battleObject.Unit, battleObject.AbilitiesList, Settings.Side.SIDE_NONE, settings.ShowWeapon, false, false, false).gameObject, settings);

            return result;
        }

        public IUnitPhotoResult Get(Sh.ServerInteraction.BattleUnit battleUnit, UnitPhotoSettings settings)
        {
            var mobIconResult = TryGetMobIcon(battleUnit);
            if (mobIconResult != null)
            {
                return mobIconResult;
            }

            settings.DestroyUnit();
            var visualId = new UnitVisualId(
                SkeletonVisualState.CreateFromBattleUnitData(battleUnit, settings.ShowWeapon),
                settings.Direction == DirectionType.LEFT);

            var result = GetInternal(visualId, () => UnitCreateVisualizer.CreateUnit(battleUnit.SourceId, battleUnit, new List<BattleObject.Types.ObjectAbility>(), Settings.Side.SIDE_NONE, settings.ShowWeapon, false, false, false).gameObject, settings);

            return result;
        }

        public IUnitPhotoResult Get(UnitEntry unit, UnitPhotoSettings settings)
        {
            var result = GetForUnitVisualState(() => SkeletonVisualState.CreateFromUnitEntry(unit, settings.ShowWeapon), settings);

            return result;
        }

        public IUnitPhotoResult Get(UnitViewEntry unit, UnitPhotoSettings settings)
        {
            // The skeleton model comes from the unit's sex. Slot and base equipment are both
            // converted into EquipmentViewData lists.
            var result = GetForUnitVisualState(() => SkeletonVisualState.CreateFromSkeletonAndEquipments(AnimationUtils.GetSkeletonModelName(unit.Sex, false), unit.SlotEquipmentsList.Select(s => new EquipmentViewData(s.EquipmentId, s.TierId)).ToList(),
                unit.BaseEquipmentsList.Select(b => new EquipmentViewData(b.EquipmentId, b.TierId)).ToList(),
                settings.ShowWeapon), settings);

            return result;
        }
        #endregion

        #region Cache part

        private readonly Dictionary<UnitVisualId, CacheElement> _cache = new Dictionary<UnitVisualId, CacheElement>();
        private readonly List<ClearHelperElement> _clearHelperList = new List<ClearHelperElement>();
        private const int MaxUnusedCacheLength = 50;
        private int _cacheLockedCount;

        /*
         * Некоторые юниты могут не юзвать UnitsPhotoContainer (например лайвшоу зоомагазин),
         * но при этом UnitsPhotoContainer всё ещё может чистить себя после любого расширения ссылок
         * и уничтожеть необходимые юниты. Поэтому в таких случаях надо лочить кэш и разлочивать после 
         * окончания всейх работы.
         */
        private IUnitPhotoResult GetForUnitVisualState(Func<SkeletonVisualState> visualStateCreator, UnitPhotoSettings settings)
        {
            // The visual state is built up front because the cache key needs it. The factory
            // closes over the same instance, so the photographed object matches its key.
            settings.DestroyUnit();
            SkeletonVisualState visualState = visualStateCreator();
            var visualId = new UnitVisualId(visualState, settings.Direction == DirectionType.LEFT);
            return GetInternal(visualId, () =>
                {
                    // Created only on a cache miss, as a bare object whose Photographable is
                    // initialised from the visual state.
                    var item = new GameObject("UnitEnry_Photo");
                    var comp = item.AddComponent<Photographable>();
                    comp.Init(visualState);
                    return item;
                }
                , settings);
        }

        private IUnitPhotoResult GetInternal(UnitVisualId visualId, Func<GameObject> getUnitFunction, UnitPhotoSettings settings)
        {
            // On a hit the factory never runs, so no unit is created, touched or destroyed. On a
            // miss the unit is rendered once and wrapped with OnNoReferences as its release
            // callback.
            var element = GetFromCache(visualId);
            if (element == null)
            {
                GameObject unit = getUnitFunction();

                RefernceCountingUnitPhoto photo = new RefernceCountingUnitPhoto(UnitPhotographer.Photo(unit, settings), OnNoReferences);

                element = new CacheElement(photo);
                _cache[visualId] = element;
            }

            // Every call, hit or miss, adds one reference and refreshes the timestamp.
            element.Used();

            // The element just returned has a reference, so this trim never evicts it.
            ClearUnused(true);

            return element.Photo;
        }

        private CacheElement GetFromCache(UnitVisualId visualId)
        {
            if (_cache.ContainsKey(visualId))
            {
                return _cache[visualId];
            }

            return null;
        }

        /// <summary>
        /// When any photo drops to zero references, the cache is trimmed again.
        /// </summary>
        private void OnNoReferences()
        {
            ClearUnused(true);
        }

        private void ClearUnused(bool preserveUnusedPhotos)
        {
            // While any lock is held, nothing is evicted.
            if (_cacheLockedCount > 0)
            {
                return;
            }

            _clearHelperList.Clear();
            // Candidates are copied into a list first, because removing from the dictionary while
            // enumerating it would throw.
            foreach (var element in _cache)
            {
                if (!element.Value.Photo.HasReferences())
                {
                    _clearHelperList.Add(new ClearHelperElement
                    {
                        LastUsedTimestamp = element.Value.LastUsedTimestamp,
                        VisualId = element.Key
                    });
                }
            }

            // Sorted ascending by last use, so the oldest come first.
            _clearHelperList.Sort((a, b) => (int)(a.LastUsedTimestamp - b.LastUsedTimestamp));
            // With preserving on, the 50 most recently used unreferenced photos stay; for example,
            // 53 candidates remove the 3 oldest. With it off, every unreferenced photo is removed.
            int removeElementsCount = preserveUnusedPhotos ? Math.Max(0, _clearHelperList.Count - MaxUnusedCacheLength) : _clearHelperList.Count;
            for (int i = 0; i < removeElementsCount; i++)
            {
                var item = _clearHelperList[i];
                // The photo is disposed before its entry is dropped.
                _cache[item.VisualId].Photo.Dispose();
                _cache.Remove(item.VisualId);
            }
        }

        public void ResetCache()
        {
            // Discards every outstanding lock, then disposes all unreferenced photos; referenced
            // ones stay.
            _cacheLockedCount = 0;
            ClearUnused(false);
        }

        public void LockCache()
        {
            // Locks nest, so each LockCache needs its own UnlockCache before eviction resumes.
            _cacheLockedCount++;
        }

        public void UnlockCache()
        {
            _cacheLockedCount--;
            // Runs the trim deferred by the lock; if other locks remain, ClearUnused returns
            // immediately.
            ClearUnused(true);
        }

        private void PrintCache()
        {
        }
        #endregion

        /// <summary>
        /// Pairs a cached photo with the time, in milliseconds from game start, of its latest Get.
        /// </summary>
        private class CacheElement
        {
            public readonly RefernceCountingUnitPhoto Photo;

            public CacheElement(RefernceCountingUnitPhoto photo)
            {
                Photo = photo;
            }

            public long LastUsedTimestamp { get; private set; }

            public void Used()
            {
                LastUsedTimestamp = GameTime.MillisecondsFromStart;
                Photo.IncreaseReferenceCount();
            }
        }

        /// <summary>
        /// A plain copy of key and timestamp used for sorting eviction candidates; its list is
        /// reused across calls.
        /// </summary>
        private struct ClearHelperElement
        {
            public UnitVisualId VisualId;
            public long LastUsedTimestamp;
        }
    }
}
