/*
 * Base for triggers whose identity is their Trigger settings data: Equals and GetHashCode use it,
 * so two objects over equal data count as the same trigger. Subclasses provide Init, IsTriggered
 * and location teardown. CheckTrigger queues the trigger in TriggerSystem instead of evaluating it
 * at once. Listeners are kept in a set, so each listener is held once.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.Settings;

namespace Sh.Triggers
{
    public abstract class BaseTrigger
    {
        /// <summary>
        /// Listeners returns a new list copy, so callers can iterate while listeners are added or
        /// removed.
        /// </summary>
        private readonly HashSet<ITriggerListener> _triggerListeners = new HashSet<ITriggerListener>();
        private readonly Trigger _triggerData;
        private readonly TriggerSystem _triggerSystem;

        public abstract void OnDestroyLocation();

        public abstract void Init();

        [Pure]
        public abstract bool IsTriggered();

        public bool IsLocationDepended { get; protected set; }

        public List<ITriggerListener> Listeners
        {
            get { return _triggerListeners.ToList(); }
        }

        protected BaseTrigger(Trigger trigger, [NotNull] TriggerSystem triggerSystem)
        {
            _triggerSystem = triggerSystem;
            _triggerData = trigger;
            // Triggers are location-dependent unless a subclass clears this.
            IsLocationDepended = true;
        }

        public void OnClearSession()
        {
            // Clearing the session tears down the same way as destroying the location.
            OnDestroyLocation();
        }

        public override int GetHashCode()
        {
            return _triggerData.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var triggerToCompare = obj as BaseTrigger;
            return triggerToCompare != null && triggerToCompare._triggerData.Equals(_triggerData);
        }

        public void CheckTrigger()
        {
            _triggerSystem.AddTriggerToQueue(this);
        }

        public void RemoveListener([NotNull] ITriggerListener listener)
        {
            _triggerListeners.Remove(listener);
        }

        public void AddListener([NotNull] ITriggerListener listener)
        {
            _triggerListeners.Add(listener);
        }
    }
}
