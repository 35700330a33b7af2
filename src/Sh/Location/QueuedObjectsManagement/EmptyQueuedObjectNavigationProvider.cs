/*
 * Supplies a do-nothing navigation provider: it is never active, reports a zero bubble position
 * and the default priority, and ignores any icon passed to DisplayInBubble. Instance creates one
 * shared object on first use, and the private constructor blocks any other instances.
 */
using Sh.UnityUI.Screens.MainScreenComponents;

namespace Sh.Location.QueuedObjectsManagement
{
    public class EmptyQueuedObjectNavigationProvider: IQueuedObjectNavigationProvider
    {
        public static IQueuedObjectNavigationProvider Instance => _instance ?? (_instance = new EmptyQueuedObjectNavigationProvider());
        private static IQueuedObjectNavigationProvider _instance;

        private EmptyQueuedObjectNavigationProvider()
        {
        }

        public UnityEngine.Vector3 GetBubblePosition()
        {
            return UnityEngine.Vector3.zero;
        }

        public bool IsActive()
        {
            return false;
        }

        public void DisplayInBubble(IQueuedObjectIcon queuedObjectsObserver)
        {
            
        }

        public QueuedObjectsProviderPriority GetBubblePriority()
        {
            return default(QueuedObjectsProviderPriority);
        }
    }
}
