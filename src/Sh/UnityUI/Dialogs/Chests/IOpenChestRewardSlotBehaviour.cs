using System;
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Chests
{
    /// <summary>
    /// Реакция слота с наградой на различные события открытия сундука
    /// (Последовательное открытие, сбрасывание в нулевую позицию,
    /// перемещение в нужную позицию, конец анимаций)
    /// </summary>
    public interface IOpenChestRewardSlotBehaviour
    {
        /// <summary>
        /// Each event passes the slot that raised it, so a single handler can serve all slots.
        /// </summary>
        event Action<IOpenChestRewardSlotBehaviour> OnShowNext;

        event Action<IOpenChestRewardSlotBehaviour> OnMoveToStartPosition;

        event Action<IOpenChestRewardSlotBehaviour> OnRelocate;

        event Action<IOpenChestRewardSlotBehaviour> OnAnimationFinished;

        /// <summary>
        /// The slot's position in the sequence of chest openings.
        /// </summary>
        int Index { get; }

        IOpenChestRewardSlotEffectDataProvider EffectsDataProvider { get; }

        MonoBehaviour WrappedRewardSlot { get; }

        /// <summary>
        /// Has a setter so the slot can be wrapped after it is created.
        /// </summary>
        OpenChestRewardSlot OpenChestRewardSlot { get; set; }


        /// <summary>
        /// When false, the caller must set WrappedRewardSlot itself.
        /// </summary>
        bool AutoSetWrappedSlotNeeded();

        /// <summary>
        /// Триггер: показать слот
        /// </summary>
        void ShowNext();

        /// <summary>
        /// Триггер: слот пора поместить в стартовую позицию
        /// </summary>
        void MoveToStartPosition();

        /// <summary>
        /// Триггер: слот пора перемещать в его целевую позицию в соответствии с выданной ему наградой
        /// </summary>
        void Relocate();

        void AnimationFinished();
    }

    /// <summary>
    /// Names the effect and sound played when a slot opens.
    /// </summary>
    public interface IOpenChestRewardSlotEffectDataProvider
    {

        string GetEffectName();

        string GetSoundName();
    }
}
