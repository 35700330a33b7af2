/*
 * Facade over one chest animation behaviour. Two factory methods pick the clan or default variant.
 * Only the default variant's end and slot-added events are forwarded to this object's own events.
 * Destroy tears down both the subscriptions and the behaviour.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Chests
{
    public class OpenChestAnimation
    {
        public event System.Action OnAnimationEnd;
        public event System.Action OnSlotAdded;

        private OpenChestAnimationBehaviour _behaviour;

        public OpenChestRootObject OpenChestRoot
        {
            get { return _behaviour.OpenChestRoot; }
        }

        public Camera Camera
        {
            get { return _behaviour.Camera; }
        }

        /// <summary>
        /// Private so that instances come only from the factories, which wire any events.
        /// </summary>
        private OpenChestAnimation(OpenChestAnimationBehaviour behaviour)
        {
            _behaviour = behaviour;
        }

        /// <summary>
        /// No events are wired here, so OnAnimationEnd and OnSlotAdded never fire for clan
        /// animations.
        /// </summary>
        public static OpenChestAnimation CreateForClanRewards(GameObject chestPrefab)
        {
            ClanRewardOpenChestAnimationBehaviour behaviour = new ClanRewardOpenChestAnimationBehaviour(chestPrefab);
            return new OpenChestAnimation(behaviour);
        }

        /// <summary>
        /// The behaviour constructor already starts revealing slots, and OnSlotAdded can first fire
        /// only once a slot's animation calls back, after these subscriptions.
        /// </summary>
        public static OpenChestAnimation Create(GameObject chestPrefab, string openChestSound, IList<Reward> rewardList)
        {
            DefaultOpenChestAnimationBehaviour behaviour = new DefaultOpenChestAnimationBehaviour(chestPrefab, openChestSound, rewardList);
            OpenChestAnimation result = new OpenChestAnimation(behaviour);
            behaviour.OnAnimationEnd += result.CallOnAnimationEnd;
            behaviour.OnSlotAdded += result.CallOnSlotAdded;
            return result;
        }

        private void CallOnAnimationEnd()
        {
            if (OnAnimationEnd != null)
            {
                OnAnimationEnd();
            }
        }

        private void CallOnSlotAdded()
        {
            if (OnSlotAdded != null)
            {
                OnSlotAdded();
            }
        }

        /// <summary>
        /// Safe to call more than once because _behaviour is nulled. ForceShow and the property
        /// getters need a behaviour, so they must not be used afterwards.
        /// </summary>
        public void Destroy()
        {
            OnAnimationEnd = null;
            OnSlotAdded = null;
            if (_behaviour != null)
            {
                _behaviour.Destroy();
                _behaviour = null;
            }
        }

        public void ForceShow()
        {
            _behaviour.ForceShow();
        }
    }
}
