/*
 * Abstract base for objects that react to triggers; listeners are ordered by priority kind in enum
 * order: Tutorial, Subtutorial, Other.
 */
using System;
using JetBrains.Annotations;

namespace Sh.Triggers
{
    public abstract class ITriggerListener
    {
        public enum TriggerPriorityType
        {
            Tutorial,
            Subtutorial,
            Other
        }

        [Pure]
        public static int TriggerListenerComparator([NotNull] ITriggerListener left, [NotNull] ITriggerListener right)
        {
            // Math.Sign gives -1, 0 or 1; e.g. Tutorial (0) against Other (2) gives -1, so
            // tutorial listeners sort first.
            return Math.Sign((int)left.GetPriorityType() - (int)right.GetPriorityType());
        }

        [Pure]
        public abstract TriggerPriorityType GetPriorityType();

        public abstract void OnTrigger([NotNull] BaseTrigger trigger);

        public abstract void OnClearTrigger([NotNull] BaseTrigger trigger);
    }
}
