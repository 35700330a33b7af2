/*
 * Slot behaviour for clan reward chests that wraps no reward slot of its own. Each of its four
 * lifecycle methods only raises the matching event with itself as the argument, so the subscribers
 * decide what showing, moving and relocating do. Its effect data provider is built once, from the
 * reward description, at construction.
 */
using System;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Chests
{
    public class ClanOpenChestRewardSlotBehaviour : IOpenChestRewardSlotBehaviour
    {
        public ClanOpenChestRewardSlotBehaviour(IRewardShortDescription reward)
        {
            EffectsDataProvider = OpenChestEffectDataProviderFactory.Create(reward);
        }

        public event Action<IOpenChestRewardSlotBehaviour> OnShowNext;
        public event Action<IOpenChestRewardSlotBehaviour> OnMoveToStartPosition;
        public event Action<IOpenChestRewardSlotBehaviour> OnRelocate;
        public event Action<IOpenChestRewardSlotBehaviour> OnAnimationFinished;

        /// <summary>
        /// Settable, unlike the default behaviour whose index is fixed at construction; nothing in
        /// this class assigns it.
        /// </summary>
        public int Index { get; set; }
        public IOpenChestRewardSlotEffectDataProvider EffectsDataProvider { get; private set; }

        /// <summary>
        /// Always null, and AutoSetWrappedSlotNeeded returns false, so OpenChestRewardSlot.Init
        /// never calls SetWrappedSlot for this behaviour.
        /// </summary>
        public MonoBehaviour WrappedRewardSlot { get { return null; } }
        public OpenChestRewardSlot OpenChestRewardSlot { get; set; }

        public bool AutoSetWrappedSlotNeeded()
        {
            return false;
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

        public void AnimationFinished()
        {
            if (OnAnimationFinished != null)
            {
                OnAnimationFinished.Invoke(this);
            }
        }
    }
}
