/*
 * Manages a row of battle slots. One slot per parent transform is created from the prefab on the
 * first refresh. Each RefreshSlots call then re-initializes every slot from the room's data. Init
 * must come first, because slot clicks, drops and drag callbacks all go to the stored handler.
 * Slots past the room's battle slot count show as locked. The rest show as filled or empty,
 * depending on whether the room has a slot with a matching Index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
    public class SpellFactoryUISlotsBlock : MonoBehaviour
    {
        [SerializeField] private SpellFactoryUISlot _slotPrefab;
        [SerializeField] private Transform[] _slotParents;

        [SerializeField] private GameObject _buildButton;

        [SerializeField] private Animator _animator;
        /// <summary>
        /// Null until the first RefreshSlots. SetSlotsTroubled, PlaySlotChangedAnimation and
        /// GetSlot use it without creating it.
        /// </summary>
        private List<SpellFactoryUISlot> _slots;
        private Action _onBuildClick;

        private ISpellFactoryUISlotHandler _slotHandler;

        #region Init

        public void Init(Action onBuildClick, ISpellFactoryUISlotHandler slotHandler)
        {
            _onBuildClick = onBuildClick;
            _slotHandler = slotHandler;
        }

        public void OnBuildClick()
        {
            _onBuildClick();
        }

        /// <summary>
        /// Builds the list once, so the slot count equals the length of _slotParents.
        /// </summary>
        private void LazyInitSlots()
        {
            if (_slots != null) return;

            _slots = new List<SpellFactoryUISlot>();

            foreach (var parent in _slotParents)
            {
                var s = Object.Instantiate(_slotPrefab);
                s.AlignToParent(parent);
                _slots.Add(s);
            }
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        #endregion

        #region Refreshing

        public void RefreshSlots(Rooms.SpellFactory.SpellFactoryRoom room)
        {
            LazyInitSlots();

            // Only logs; the refresh still goes on.
            if (room.Article.BattleSlotsCount > 6) Sh.Utils.Log.Logger.Error("SpellFactoryUISlotsBlock.RefreshSlots 6 slots maximum!");

            var slots = room.GetSlots();
            var currentSlotIndex = 0;
            foreach (var factoryUISlot in _slots)
            {
                // The lambdas capture this copy. Capturing currentSlotIndex itself would make
                // every click report the value it holds after the loop.
                var buttonIndex = currentSlotIndex;
                // Example: with BattleSlotsCount 3 and six parents, indices 0 to 2 are battle
                // slots and 3 to 5 are locked.
                if (room.Article.BattleSlotsCount <= currentSlotIndex)
                {
                    factoryUISlot.InitAsLockedBattleSlot(_slotHandler);
                }
                else
                {
                    var spellSlot = slots.FirstOrDefault(s => s.Index == currentSlotIndex);
                    if (spellSlot != null)
                    {
                        factoryUISlot.InitAsBattleSlot(spellSlot,
                            () => { _slotHandler.ClickOnBattleSlot(buttonIndex); }, buttonIndex,
                            _slotHandler.TryDropSomethingOnSomething);
                        // Only filled battle slots become draggable. Empty ones stay
                        // non-draggable.
                        factoryUISlot.EnableDrag(_slotHandler.AsSlotDragCallbacks());
                    }
                    else
                    {
                        factoryUISlot.InitAsEmptyBattleSlot(
                            () => { _slotHandler.ClickOnEmptyBattleSlot(buttonIndex); }, buttonIndex,
                            _slotHandler.TryDropSomethingOnSomething);
                        factoryUISlot.DisableDrag();
                    }
                }

                currentSlotIndex++;
            }
        }

        public void HideBuildButton()
        {
            _buildButton.SetActive(false);
        }

        public void ShowBuildButton()
        {
            _buildButton.SetActive(true);
        }

        #endregion

        public void SetSlotsTroubled(bool value)
        {
            foreach (var slot in _slots)
            {
                slot.SetTroubledAnimation(value);
            }
        }

        public void PlaySlotChangedAnimation(int slotIndex)
        {
            if (slotIndex < 0 || slotIndex >= _slots.Count)
            {
                Sh.Utils.Log.Logger.Error("SpellFactoryUISlotsBlock.PlaySlotChangedAnimation wrong slot index " + slotIndex);
                return;
            }

            _slots[slotIndex].PlaySelectedAnimation();
        }

        public void PlayAnimationOnBuildButton()
        {
            _animator.SetTrigger("BuildButtonAnimation");
        }

        /// <summary>
        /// Unlike PlaySlotChangedAnimation, this does no range check on slotIndex.
        /// </summary>
        public SpellFactoryUISlot GetSlot(int slotIndex)
        {
            return _slots[slotIndex];
        }
    }
}
