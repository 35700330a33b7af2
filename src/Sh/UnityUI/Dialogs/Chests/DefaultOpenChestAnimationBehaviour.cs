/*
 * Default chest-opening sequence. It builds one reward slot per reward and reveals the slots one
 * after another in rows of five. Each slot's animation calls back through its behaviour events:
 * showing the next slot, tweening itself into place, and shifting the earlier slots. Once the
 * index runs past the last slot, OnAnimationEnd fires after a delay and scrolling may be enabled.
 * ForceShow skips the chest animation and steps through all slots quickly, and the _animationEnd
 * and _forceShow flags keep both paths from repeating.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Chests
{
    public class DefaultOpenChestAnimationBehaviour : OpenChestAnimationBehaviour
    {
        private const float HorizontalSlotOffset = 200f;
        private const float VerticalSlotOffset = 225f;
        /// <summary>
        /// Slots per row; GetSlotPos and the content height both depend on it.
        /// </summary>
        private const int MaxInRow = 5;

        /// <summary>
        /// Set as soon as the first FinishAnimation starts waiting, so later calls to
        /// FinishAnimation return at once and OnAnimationEnd is raised once.
        /// </summary>
        private bool _animationEnd;
        private bool _forceShow;

        private readonly List<IOpenChestRewardSlotBehaviour> _allRewardSlots = new List<IOpenChestRewardSlotBehaviour>();
        private readonly string _chestSound;

        /// <summary>
        /// The higher start row is used when more than ten slots are active; otherwise the lower
        /// one is used.
        /// </summary>
        private static readonly Vector3 StartSlotPos = new Vector3(0f, 130f, 0f);
        private static readonly Vector3 StartSlotPosSmall = new Vector3(0f, 180f, 0f);

        public DefaultOpenChestAnimationBehaviour(GameObject chestPrefab, string chestSound, IList<Settings.Reward> rewards)
            : base(chestPrefab)
        {
            _chestSound = chestSound;

            // Scrolling stays off while slots are revealed; ShowSlot may turn it back on at the
            // end.
            Root.SetScrollState(false);

            // A builder whose slot cannot be created adds nothing, so slot indices stay
            // contiguous.
            foreach (IRewardSlotBuilder slotBuilder in RewardSlotGenerator.CreateRewardBuilders(rewards))
            {
                CreateRewardSlot(slotBuilder);
            }

            // Rounds up to whole rows with a floor of MaxInRow/2, which is 2 by integer division:
            // 7 slots give (7+4)/5 = 2 rows, 3 slots give 1 row, raised to 2, so the content is
            // 450 high.
            int lines = (_allRewardSlots.Count + MaxInRow - 1) / MaxInRow;
            if (lines < MaxInRow/2)
            {
                lines = MaxInRow/2;
            }
            Root.Content.sizeDelta = new Vector2(Root.Content.sizeDelta.x, VerticalSlotOffset * lines);

            // Zero is the bottom of a ScrollRect's vertical range.
            Root.ScrollRect.verticalNormalizedPosition = 0f;

            // Starts the chain: each slot's ShowNext callback activates the next index.
            ShowSlot(0);

            if (!string.IsNullOrEmpty(_chestSound))
            {
                Main.Instance.Audio.PlaySound(_chestSound, 1f);
            }
        }

        public event System.Action OnAnimationEnd;
        public event System.Action OnSlotAdded;

        /// <summary>
        /// Clears subscribers after the base has destroyed the root, so a pending FinishAnimation
        /// coroutine cannot reach a listener.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();

            OnAnimationEnd = null;
            OnSlotAdded = null;
        }

        private void CreateRewardSlot(IRewardSlotBuilder slotBuilder)
        {
            BaseRewardSlot wrappedRewardSlot = RewardSlotGenerator.CreateSlot(slotBuilder, SlotVisualOptions.Default
                        .SetFlag(SlotFlags.ALLOW_DISENCHANT, true)
                        .SetBackResource(SlotBackResource.Convex));

            if (wrappedRewardSlot == null)
            {
                return;
            }

            // The index is the current list count, which Add then increments, so it matches the
            // slot's list position.
            DefaultOpenChestRewardSlotBehaviour behaviour = new DefaultOpenChestRewardSlotBehaviour(wrappedRewardSlot, _allRewardSlots.Count);
            OpenChestRewardSlot openChestRewardSlot = Object.Instantiate(Main.Instance.ChestResourcesManager.GetChestRewardSlotPrefab(), Root.RewardsParentTransform);
            // Init assigns behaviour.OpenChestRewardSlot, which every handler below reads.
            openChestRewardSlot.Init(behaviour, "card");

            Add(behaviour);
        }
        
        /// <summary>
        /// ForceShow calls it with 0.33 s and ShowSlot with 1.5 s; only the first call waits and
        /// raises the event.
        /// </summary>
        private IEnumerator FinishAnimation(float finishTime)
        {
            if (_animationEnd)
            {
                yield break;
            }
            _animationEnd = true;
            yield return new WaitForSeconds(finishTime);
            if (OnAnimationEnd != null)
            {
                OnAnimationEnd();
            }
        }

        /// <summary>
        /// Registers the slot and routes its lifecycle events to the handlers below.
        /// </summary>
        private void Add(IOpenChestRewardSlotBehaviour behaviour)
        {
            _allRewardSlots.Add(behaviour);
            behaviour.OnShowNext += OnShowNext;
            behaviour.OnMoveToStartPosition += OnMoveToStartPosition;
            behaviour.OnRelocate += OnRelocate;
            behaviour.OnAnimationFinished += OnAnimationFinished;
        }

        /// <summary>
        /// Activates the following slot; past the last index, ShowSlot ends the sequence instead.
        /// </summary>
        private void OnShowNext(IOpenChestRewardSlotBehaviour behaviour)
        {
            ShowSlot(behaviour.Index + 1);
            if (OnSlotAdded != null) OnSlotAdded();
        }

        private void OnMoveToStartPosition(IOpenChestRewardSlotBehaviour behaviour)
        {
            // Counts shown slots up to and including this one. That count sets the row layout used
            // for its target position, tweened over 0.33 s.
            int activeSlots = _allRewardSlots.Count(item => item.OpenChestRewardSlot.gameObject.activeSelf && item.Index <= behaviour.Index);
            TweenPosition.Begin(behaviour.OpenChestRewardSlot.gameObject,
                0.33f, GetSlotPos(behaviour.Index, activeSlots));
        }

        private void OnRelocate(IOpenChestRewardSlotBehaviour behaviour)
        {
            // Earlier shown slots are re-tweened over 0.2 s with the new count, which re-centres
            // the current row and pushes earlier rows up.
            int activeSlots = _allRewardSlots.Count(item => item.OpenChestRewardSlot.gameObject.activeSelf && item.Index <= behaviour.Index);
            foreach (IOpenChestRewardSlotBehaviour rewardSlot in _allRewardSlots)
            {
                if (rewardSlot.OpenChestRewardSlot.gameObject.activeSelf && rewardSlot.Index < behaviour.Index)
                {
                    TweenPosition.Begin(rewardSlot.OpenChestRewardSlot.gameObject,
                        0.2f, GetSlotPos(rewardSlot.Index, activeSlots));
                }
            }
        }

        private void OnAnimationFinished(IOpenChestRewardSlotBehaviour behaviour)
        {
        }

        public override void ForceShow()
        {
            // Does nothing once the sequence has ended or a speed-up is already running.
            if (_animationEnd || _forceShow)
            {
                return;
            }
            _forceShow = true;

            if (!string.IsNullOrEmpty(_chestSound))
            {
                Main.Instance.Audio.ForcePlaySound(_chestSound);
                // The chest sound is passed to ForcePlaySound and then to MuffleSound.
                Main.Instance.Audio.MuffleSound(_chestSound);
            }

            if (ChestObject != null)
            {
                Animator animator = ChestObject.GetComponent<Animator>();
                AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
                float normalizedTime = stateInfo.normalizedTime;
                // Only jumps forward; a chest already at or past 0.72 is left alone, unlike the
                // clan variant, which replays when exactly at the skip point.
                if (normalizedTime < SkipNormalizedTime)
                {
                    animator.Play(0, 0, SkipNormalizedTime);

                    ParticleSystem[] particleSystems = ChestObject.GetComponentsInChildren<ParticleSystem>();
                    for (int i = 0; i < particleSystems.Length; ++i)
                    {
                        ParticleSystem system = particleSystems[i];
                        system.gameObject.SetActive("InsideGlow" == system.name || "Backglow" == system.name);

                        if (system.gameObject.activeSelf)
                        {
                            ParticleSystem.MainModule main = system.main;
                            main.startDelay = 0f;
                            system.Play();
                        }
                    }
                }
            }

            // Both coroutines run in parallel on Root, so the end event is scheduled 0.33 s out no
            // matter how many slots the queue still has to step through.
            Root.StartCoroutine(QueuedForceShow());
            Root.StartCoroutine(FinishAnimation(0.33f));
        }

        private IEnumerator QueuedForceShow()
        {
            foreach (IOpenChestRewardSlotBehaviour slot in _allRewardSlots)
            {
                // Activating a hidden slot lets its OnEnable start the animation that ForceShow
                // then jumps ahead.
                if (!slot.OpenChestRewardSlot.gameObject.activeSelf)
                {
                    ShowSlot(slot.Index);
                }
                slot.OpenChestRewardSlot.ForceShow();
                // Spaces the forced reveals 0.1 s apart.
                yield return new WaitForSeconds(0.1f);
            }
        }

        private void ShowSlot(int slotIndex)
        {
            // Past the end: ends the sequence after 1.5 s. Scrolling is enabled after 1.5 s only
            // with more than ten slots, e.g. 11/5 = 2.2 > 2, while 10 gives 2.0 and stays off.
            // Root is null after Destroy.
            if (slotIndex >= _allRewardSlots.Count)
            {
                if (Root != null)
                {
                    Root.StartCoroutine(FinishAnimation(1.5f));
                    Root.SetScrollState(_allRewardSlots.Count * 1f / MaxInRow > 2f, 1.5f);
                }
                return;
            }

            IOpenChestRewardSlotBehaviour behaviour = _allRewardSlots[slotIndex];
            // The activeSelf flag is how shown slots are told apart from hidden ones, so a slot is
            // never activated twice.
            if (behaviour.OpenChestRewardSlot.gameObject.activeSelf)
            {
                return;
            }

            behaviour.OpenChestRewardSlot.gameObject.SetActive(true);
        }

        /// <summary>
        /// Example for index 6 with 7 active slots: row 1, column 1; 2 active in that row; last
        /// active row 1; small start (0,180). So (0,180)+(200,0)+(0,-225) = (200,-45), then
        /// -(100,0) gives (100,-45), then +(0,225) gives (100,180). The newest row sits at the
        /// start height and centres its slots.
        /// </summary>
        private static Vector3 GetSlotPos(int curSlotIndex, int activeSlots)
        {
            Vector3 deltaPos1 = new Vector3(0f, -VerticalSlotOffset, 0f);
            Vector3 deltaPos2 = new Vector3(HorizontalSlotOffset, 0f, 0f);
            int curLine = curSlotIndex / MaxInRow;
            int curSlot = curSlotIndex - curLine * MaxInRow;
            int activeSlotsInLine = activeSlots - curLine * MaxInRow;
            // Rows before the last active one are full, so their count is capped at five.
            if (activeSlotsInLine - MaxInRow >= 0)
            {
                activeSlotsInLine = MaxInRow;
            }

            int activeLine = (activeSlots - 1) / MaxInRow;
            Vector3 startPos = activeSlots > MaxInRow * 2 ? StartSlotPos : StartSlotPosSmall;

            Vector3 pos = startPos + curSlot * deltaPos2 + curLine * deltaPos1;
            pos = pos + (activeSlotsInLine - 1) * (-deltaPos2 / 2);
            pos = pos + activeLine * (-deltaPos1);
            return pos;
        }
    }
}
