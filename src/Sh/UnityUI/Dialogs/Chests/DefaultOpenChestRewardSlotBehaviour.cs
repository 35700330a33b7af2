/*
 * Slot behaviour for ordinary chest rewards. It wraps an already created BaseRewardSlot and has a
 * fixed index. Its lifecycle events feed DefaultOpenChestAnimationBehaviour. On finish it plays
 * the reward's sound and hands control back to the wrapped slot.
 */
using System;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Chests
{
    public class DefaultOpenChestRewardSlotBehaviour : IOpenChestRewardSlotBehaviour
    {
        private readonly BaseRewardSlot _slot;
        private readonly IOpenChestRewardSlotEffectDataProvider _effectDataProvider;
        private readonly int _index;

        public DefaultOpenChestRewardSlotBehaviour(BaseRewardSlot rewardSlot, int index)
        {
            _slot = rewardSlot;
            _index = index;
            // The effect provider is chosen from the wrapped slot's builder;
            // OpenChestRewardSlot.Init uses its effect name to keep one show effect.
            _effectDataProvider = OpenChestEffectDataProviderFactory.Create(rewardSlot.GetBuilder());
            // The handler does nothing. It stays attached until AnimationFinished removes it.
            _slot.CustomClickHandler += CustomClickHandler;
        }

        public event Action<IOpenChestRewardSlotBehaviour> OnShowNext;
        public event Action<IOpenChestRewardSlotBehaviour> OnMoveToStartPosition;
        public event Action<IOpenChestRewardSlotBehaviour> OnRelocate;
        public event Action<IOpenChestRewardSlotBehaviour> OnAnimationFinished;

        public OpenChestRewardSlot OpenChestRewardSlot { get; set; }

        /// <summary>
        /// These members are reachable only through the interface; the index never changes after
        /// construction.
        /// </summary>
        MonoBehaviour IOpenChestRewardSlotBehaviour.WrappedRewardSlot
        {
            get { return _slot; }
        }

        int IOpenChestRewardSlotBehaviour.Index
        {
            get { return _index; }
        }

        IOpenChestRewardSlotEffectDataProvider IOpenChestRewardSlotBehaviour.EffectsDataProvider
        {
            get { return _effectDataProvider; }
        }

        /// <summary>
        /// True, so Init parents the wrapped slot under the holder at scale 1.25.
        /// </summary>
        public bool AutoSetWrappedSlotNeeded()
        {
            return true;
        }

        public void ShowNext()
        {
            if (OnShowNext != null)
            {
                OnShowNext.Invoke(this);
            }
        }

        public void MoveToStartPosition()
        {
            if (OnMoveToStartPosition != null)
            {
                OnMoveToStartPosition.Invoke(this);
            }
        }

        public void Relocate()
        {
            if (OnRelocate != null)
            {
                OnRelocate.Invoke(this);
            }
        }

        /// <summary>
        /// Plays the sound, detaches the click handler and notifies the wrapped slot before raising
        /// the event. OpenChestRewardSlot's state guard calls this at most once per state cycle.
        /// </summary>
        public void AnimationFinished()
        {
            Main.Instance.Audio.PlaySound(_effectDataProvider.GetSoundName(), 1f);
            _slot.CustomClickHandler -= CustomClickHandler;
            _slot.OnShowFinished();
            if (OnAnimationFinished != null)
            {
                OnAnimationFinished.Invoke(this);
            }
        }

        private static void CustomClickHandler(BaseRewardSlot slot)
        {
        }
    }
}
