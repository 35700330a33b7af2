/*
 * Runs a carousel of clan rewards that recycles reward slots and open-chest slot behaviours
 * through two caches, parking stored objects under a trash holder. Restored elements get this
 * carousel as both caches. New chest behaviours created before the sequence ends are subscribed,
 * so each one's show-next event activates the element at the index below it and may start a
 * coroutine that scrolls back to the first element. When index 0 finishes, OnAnimationFinished is
 * raised once. CompleteAnimationFinished clears the carousel and destroys the cached chest slots.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh;
using Sh.Clans.ClanResource;
using Sh.UnityUI.Dialogs.Chests;
using Sh.UnityUI.Dialogs.Components;
using Sh.UI;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;
using Object = UnityEngine.Object;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
    public class ClanRewardDialogCarousel : BaseCarousel<ClanRewardDialogCarouselItemInfo, ClanRewardDialogCarouselItemHolder>,
        IBaseRewardsCache, IOpenChestSlotsCache
    {
        [SerializeField]
        private RectTransform _trashHolder;

        /// <summary>
        /// Must be set through SetHolderPrefab before RestoreOpenChestSlot has to create a new
        /// chest slot.
        /// </summary>
        private OpenChestRewardSlot _holderPrefab; 
        /// <summary>
        /// Non-null while AnimateScrollToBegin runs, which stops a second scroll coroutine from
        /// starting.
        /// </summary>
        private Coroutine _scrollAnimation;

        private readonly List<BaseRewardSlot> _rewardSlotsCache = new List<BaseRewardSlot>();
        private readonly List<ClanOpenChestRewardSlotBehaviour> _animationsCache = new List<ClanOpenChestRewardSlotBehaviour>();
        
        /// <summary>
        /// Set once index 0 finishes; after that, show-next events are ignored and new behaviours
        /// are not subscribed.
        /// </summary>
        private bool _isAnimationFinished;
        public event Action OnAnimationFinished;

        public void SetHolderPrefab(OpenChestRewardSlot slotHolderPrefab)
        {
            _holderPrefab = slotHolderPrefab;
        }

        protected override void StoreElement(CarouselItem<ClanRewardDialogCarouselItemInfo> element)
        {
            // Clearing first lets the item return its reward slot to the cache before the element
            // itself is stored.
            element.Clear();
            base.StoreElement(element);
        }

        protected override void PrepareRestoredElement(CarouselItem<ClanRewardDialogCarouselItemInfo> element)
        {
            // The cast assumes every carousel element is a ClanRewardDialogCarouselItemHolder.
            var item = (ClanRewardDialogCarouselItemHolder) element;
            item.OpenChestSlotsCache = this;
            item.BaseRewardsCache = this;
        }

        public void StoreRewardSlot(BaseRewardSlot slot)
        {
            slot.transform.SetParent(_trashHolder, false);
            slot.transform.localPosition = Vector3.one;
            slot.transform.localRotation = Quaternion.identity;
            slot.transform.localScale = Vector3.one; 
            _rewardSlotsCache.Add(slot);
        }

        /// <summary>
        /// Reuses the first cached slot whose builder has the same reward type, removing it from
        /// the cache. Otherwise it instantiates the prefab for that type and marks it received.
        /// Both paths stretch the slot over its parent.
        /// </summary>
        public BaseRewardSlot RestoreRewardSlot(IRewardSlotBuilder builder, Transform parent)
        {
            for(int i = 0; i < _rewardSlotsCache.Count; i++)
            {
                BaseRewardSlot slot = _rewardSlotsCache[i];
                
                if(slot.GetBuilder().GetRewardType() == builder.GetRewardType())
                {
                    slot.transform.SetParent(parent, false);
                    slot.SetBuilder(builder);
                    _rewardSlotsCache.RemoveAt(i);
                    
                    slot.GetComponent<RectTransform>().SetAnchorsToFullRect();
                    
                    return slot;
                }
            }
                
            BaseRewardSlot prefab = Main.Instance.SpriteStorages.RewardSlotCollection.GetPrefabByType(builder.GetRewardType(), RewardSlotCollection.RewardSlotType.DefaultSlot);
            BaseRewardSlot generatedSlotFromPrefab = Instantiate(prefab, parent, false);
            generatedSlotFromPrefab.SetBuilder(builder);
            generatedSlotFromPrefab.SetReceived(true);
                
            generatedSlotFromPrefab.GetComponent<RectTransform>().SetAnchorsToFullRect();
                
            return generatedSlotFromPrefab;


        }

        public void StoreOpenChestSlot(ClanOpenChestRewardSlotBehaviour behaviour)
        {
            behaviour.OpenChestRewardSlot.gameObject.SetActive(false);
            behaviour.OpenChestRewardSlot.transform.SetParent(_trashHolder, false);
            behaviour.OpenChestRewardSlot.transform.localScale = Vector3.one;
            behaviour.OpenChestRewardSlot.transform.localRotation = Quaternion.identity;
            behaviour.OpenChestRewardSlot.transform.localPosition = Vector3.one;
            _animationsCache.Add(behaviour);
        }

        public ClanOpenChestRewardSlotBehaviour RestoreOpenChestSlot(IRewardSlotBuilder builder, Transform parent)
        {
            // A cached behaviour is reused only when it holds this very provider instance
            // (reference equality), so reuse depends on the factory returning a shared instance
            // for the builder.
            var dataProvider = OpenChestEffectDataProviderFactory.Create(builder);
            
            for(int i = 0; i < _animationsCache.Count; i++)
            {
                var behaviour = _animationsCache[i];
                if(ReferenceEquals(behaviour.EffectsDataProvider, dataProvider))
                {
                    // A reused behaviour keeps its earlier subscriptions and stays inactive here;
                    // StoreOpenChestSlot deactivated it.
                    behaviour.OpenChestRewardSlot.transform.SetParent(parent, false);
                    _animationsCache.RemoveAt(i);
                    return behaviour;
                }
            }
            ClanOpenChestRewardSlotBehaviour newBehaviour = new ClanOpenChestRewardSlotBehaviour(builder);
            OpenChestRewardSlot openChestRewardSlot = Instantiate(_holderPrefab, parent, false);
            openChestRewardSlot.Init(newBehaviour, "cardClan");

            if(!_isAnimationFinished)
            {
                newBehaviour.OnShowNext += OnBehaviourShowNext;
                newBehaviour.OnAnimationFinished += OnBehaviourAnimationFinished;
            }

            return newBehaviour;
        }

        /// <summary>
        /// Reveals run downward by index: when behaviour 3 shows next, data[2] is marked started
        /// and, if its element is visible, its chest slot is reset and activated. When nothing is
        /// visible, or data[2] is off screen, the data is only marked.
        /// </summary>
        private void OnBehaviourShowNext(IOpenChestRewardSlotBehaviour behaviour)
        {
            if(_isAnimationFinished)
            {
                return;
            }
            
            var nextVisibleIndex = behaviour.Index;

            nextVisibleIndex--;
            if(nextVisibleIndex < 0)
            {
                return;
            }

            var data = GetDataList()[nextVisibleIndex];
            var visibleItems = GetVisibleItems();
            
            if(visibleItems.Count == 0)
            {
                data.AnimationStarted = true;
                return;
            }

            var nextVisibleItem = visibleItems.FirstOrDefault(element => element.Data == data);
            
            if(nextVisibleItem == null)
            {
                data.AnimationStarted = true;
                return;
            }
            
            if(nextVisibleItem.OpenChestRewardSlot != null)
            {
                nextVisibleItem.OpenChestRewardSlot.OpenChestRewardSlot.DropState();
                nextVisibleItem.Data.AnimationStarted = true;
                nextVisibleItem.OpenChestRewardSlot.OpenChestRewardSlot.gameObject.SetActive(true);
            }
            
            // No auto-scroll when one is already running, or when all data is visible and the
            // first element is fully shown.
            if(_scrollAnimation != null || GetDataList().Count == visibleItems.Count && IsElementVisible(GetDataList()[0], true))
            {
                return;
            }

            var firstItemAnimationIndex = visibleItems[0].Data.AnimationIndex;
            // Example: the first visible item has AnimationIndex 10 and the next item has 13;
            // since 3 <= 4 the scroll back toward the start begins.
            if(nextVisibleItem.Data.AnimationIndex - firstItemAnimationIndex <= 4)
            {
                _scrollAnimation = StartCoroutine(AnimateScrollToBegin());
            }
        }

        private void OnBehaviourAnimationFinished(IOpenChestRewardSlotBehaviour behaviour)
        {
            // Only index 0, the last element to reveal, ends the sequence.
            if(behaviour.Index == 0 && !_isAnimationFinished)
            {
                OnAnimationFinished?.Invoke();
                _isAnimationFinished = true;
            }
        }

        public void CompleteAnimationFinished()
        {
            Clear();
            
            for(int i = 0; i < _animationsCache.Count; i++)
            {
                Destroy(_animationsCache[i].OpenChestRewardSlot.gameObject);
            }
            _animationsCache.Clear();
        }

        /// <summary>
        /// Sets a horizontal velocity every frame until the first element shows, then finishes with
        /// SmoothScrollTo. Example: 20 items with data[10] first visible give index 10 and
        /// smoothStep 0.5; distance is clamp(40, 35, 50) = 40, so at 60 fps the candidate is 2400.
        /// SmoothStep at t = 0.25 gives about 2025, and the speed falls as earlier items come into
        /// view.
        /// </summary>
        private IEnumerator AnimateScrollToBegin()
        {
            while(!IsElementVisible(GetDataList()[0], false))
            {
                var index = GetDataList().Count - GetDataList().IndexOf(GetVisibleItems()[0].Data); 
                var smoothStep = index / (float)GetDataList().Count;
                
                float distanceToScroll = Mathf.Clamp(GetDataList().Count * 2f, 35f, 50f);
                
                var velocityCandidate = distanceToScroll / Time.deltaTime;
                var velocity = Mathf.SmoothStep(velocityCandidate, 0f, 0.5f * smoothStep);
                
                GetCarouselScrollRect().velocity = new Vector2(velocity, 0);
                yield return null;
            }

            SmoothScrollTo(GetDataList()[0]);
            
            while(IsSmoothScrollingNow())
            {
                yield return null;
            }

            GetCarouselScrollRect().velocity = Vector2.zero;
            
            _scrollAnimation = null;
        }
    }
}
