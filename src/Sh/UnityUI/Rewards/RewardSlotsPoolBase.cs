/*
 * Pools reward slots per key, leaving key lookup, creation, reinitialization and release to a
 * worker. A released slot is queued under the key the worker gives for that slot. GetOrCreate
 * works out a key from the data, then reactivates and reinitializes the first live queued slot. If
 * none is left, it asks the worker to create a new one.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI.Rewards
{
    public class RewardSlotsPoolBase<TRewardSlotType, TSlotData>
    {
        private readonly IWorker _worker;
        /// <summary>
        /// Queues are created on the first release for a key and are never removed.
        /// </summary>
        private readonly Dictionary<TRewardSlotType, Queue<BaseRewardSlot>> _pool = new Dictionary<TRewardSlotType, Queue<BaseRewardSlot>>();

        public RewardSlotsPoolBase(IWorker worker)
        {
            _worker = worker;
        }

        public void DetachFromParentAndRelease(BaseRewardSlot slot)
        {
            if (slot == null)
            {
                Sh.Utils.Log.Logger.Error("RewardSlotsPoolBase.DetachFromParentAndRelease slot is null");
                return;
            }
            
            // The slot is queued before the worker's Release runs, so it is in the pool even while
            // being released.
            var slotType = _worker.GetSlotType(slot);

            if (!_pool.ContainsKey(slotType))
            {
                _pool[slotType] = new Queue<BaseRewardSlot>();
            }
           
            _pool[slotType].Enqueue(slot);
            _worker.Release(slot);
        }

        public BaseRewardSlot GetOrCreate(TSlotData slotData, Sh.UnityUI.Dialogs.Components.SlotVisualOptions options)
        {
            TRewardSlotType type = _worker.GetDataType(slotData);


            if (_pool.ContainsKey(type) && _pool[type].Count > 0)
            {
                var queue = _pool[type];
                while (queue.Count > 0)
                {
                    // Destroyed entries are dequeued and dropped along the way, so the queue is
                    // trimmed up to the first live slot.
                    var returnedSlot = queue.Dequeue();
                    
                    //предмет может быть уничтожен а в пуле останется - например при ротации костюма, так как очистка пула происходит в DestroyVisual
                    if (returnedSlot != null)
                    {
                        // The slot is made active before the worker reinitializes it with the new
                        // data and options.
                        returnedSlot.gameObject.SetActive(true);
                        _worker.ReinitSlot(returnedSlot, slotData, options);
                        return returnedSlot;
                    }
                }
            }
            
            return _worker.CreateSlot(slotData, options);
        }
        /// <summary>
        /// GetSlotType and GetDataType must give equal keys for a slot and data of the same kind;
        /// otherwise released slots are never reused.
        /// </summary>
        public interface IWorker
        {
            TRewardSlotType GetSlotType(BaseRewardSlot slot);
            TRewardSlotType GetDataType(TSlotData data);
            void ReinitSlot(BaseRewardSlot slot, TSlotData data, Dialogs.Components.SlotVisualOptions options);
            BaseRewardSlot CreateSlot(TSlotData slotData, Dialogs.Components.SlotVisualOptions options);
            void Release(BaseRewardSlot slot);
        }
    }
}
