/*
 * Per-reward slot view driven by its animator. Init binds a behaviour, keeps only the show effect
 * named by the effect provider, and may parent the wrapped reward slot. The four public stage
 * methods advance a one-way state and forward each stage once to the behaviour. ForceShow jumps
 * the animation to a fixed time and fires the first three stages at the end of the frame.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Chests
{
    public class OpenChestRewardSlot : MonoBehaviour
    {
        /// <summary>
        /// Order matters: each stage method runs only while the current state is below its own
        /// stage.
        /// </summary>
        private enum AnimState { None, NextSlot, MoveToStartPos, Relocate, Finished }

        public GameObject[] ShowEffects;
        public RectTransform SlotHolder;
        public Animator Animator;

        private IOpenChestRewardSlotBehaviour _behaviour;
        /// <summary>
        /// Time in seconds, converted to normalized time against the clip length.
        /// </summary>
        private const float ForceShowSlotTimestamp = 2.1f;

        private AnimState _curState;
        private string _animName;

        public void Init(IOpenChestRewardSlotBehaviour behaviour, string animName)
        {
            _behaviour = behaviour;
            _animName = animName;

            IOpenChestRewardSlotEffectDataProvider effectDataProvider = behaviour.EffectsDataProvider;
            for (int i = 0; i < ShowEffects.Length; ++i)
            {
                GameObject item = ShowEffects[i];
                if (item == null)
                {
                    continue;
                }
                
                // A null provider destroys every effect; otherwise only the effect whose name
                // matches is kept.
                if (effectDataProvider == null || item.name != effectDataProvider.GetEffectName())
                {
                    item.SetActive(false);
                    Destroy(item);
                }
            }

            if (behaviour.AutoSetWrappedSlotNeeded() && behaviour.WrappedRewardSlot != null)
            {
                SetWrappedSlot(behaviour.WrappedRewardSlot, 1.25f);
            }
            // Behaviours read this back, so it must be set before any stage callback.
            behaviour.OpenChestRewardSlot = this;

            _curState = AnimState.None;
        }

        public void SetWrappedSlot(MonoBehaviour slot, float localScale)
        {
            // Resets the holder's parent so the wrapped slot's scale and position are relative to
            // a neutral frame.
            SlotHolder.transform.parent.localRotation = Quaternion.identity;
            SlotHolder.transform.parent.localScale = Vector3.one;
            SlotHolder.transform.parent.localPosition = Vector3.zero;

            slot.transform.SetParent(SlotHolder, false);

            slot.transform.localRotation = Quaternion.identity;
            SlotHolder.transform.parent.localScale = Vector3.one;
            slot.transform.localScale = new Vector3(localScale, localScale, 1f);
            slot.transform.localPosition = Vector3.zero;
        }

        public void ForceShow()
        {
            AnimatorStateInfo stateInfo = Animator.GetCurrentAnimatorStateInfo(0);
            float normalizedTime = stateInfo.normalizedTime;
            // With a 3 s clip, 2.1 / 3 = 0.7. Playback before that point jumps there; later
            // playback is left alone.
            float skippedNormalizedTime = ForceShowSlotTimestamp / stateInfo.length;

            if (normalizedTime < skippedNormalizedTime)
            {
                Animator.Play(_animName, 0, skippedNormalizedTime);

                StartCoroutine(InvokeCallbacks());
            }
        }

        private IEnumerator InvokeCallbacks()
        {
            // Delaying to the end of the frame lets the animator jump take effect before the
            // layout callbacks run.
            yield return new WaitForEndOfFrame();

            // The stages fire in enum order, so each passes its guard.
            ShowNextSlot();
            MoveToStartPos();
            RelocateSlots();
        }

        /// <summary>
        /// Only path back to None, which allows the stages to fire again.
        /// </summary>
        public void DropState()
        {
            _curState = AnimState.None;
        }

        protected void OnEnable()
        {
            // Each activation restarts the slot animation, so ShowSlot's SetActive(true) begins
            // the reveal.
            Animator.Play(_animName, 0);
        }

        public void ShowNextSlot()
        {
            // The state only rises, so if a later stage has already run, this returns and the next
            // slot is not shown.
            if (_curState >= AnimState.NextSlot)
            {
                return;
            }

            // The check follows the guard, so on failure the state is not advanced.
            if (_behaviour == null)
            {
                throw new Exception("Call ShowNextSlot before Init");
            }

            _curState = AnimState.NextSlot;
            _behaviour.ShowNext();
        }

        public void MoveToStartPos()
        {
            if (_curState >= AnimState.MoveToStartPos)
            {
                return;
            }

            if (_behaviour == null)
            {
                throw new Exception("Call MoveToStartPos before Init");
            }

            _curState = AnimState.MoveToStartPos;
            _behaviour.MoveToStartPosition();
        }

        public void RelocateSlots()
        {
            if (_curState >= AnimState.Relocate)
            {
                return;
            }

            if (_behaviour == null)
            {
                throw new Exception("Call RelocateSlots before Init");
            }

            _curState = AnimState.Relocate;
            _behaviour.Relocate();
        }

        public void AnimationFinished()
        {
            if (_curState >= AnimState.Finished)
            {
                return;
            }

            if (_behaviour == null)
            {
                throw new Exception("Call AnimationFinished before Init");
            }

            _curState = AnimState.Finished;
            _behaviour.AnimationFinished();
        }
    }
}
