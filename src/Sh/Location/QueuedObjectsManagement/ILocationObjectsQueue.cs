using System;
using Sh.UnityUI.Screens.MainScreenComponents;
using UnityEngine;

namespace Sh.Location.QueuedObjectsManagement
{
    /// <summary>
    /// Принимает event И state двух типов узлов: просто event, влияющий на navigation bubble, и event с состоянием
    /// которые учитываются при показе bubble, при входе в локацию, и при выходе из battle/fest
    /// Объекты, приходящие в этот класс DELIVERED
    /// </summary>
    public interface ILocationObjectsQueue
    {
        /// <summary>
        /// Raised whenever a provider is registered, removed or changes state.
        /// </summary>
        event Action ProvidersChanged;
        /// <summary>
        /// Every registered provider should be unregistered, or the queue keeps a reference to it.
        /// </summary>
        void RegisterProvider(IQueuedObjectsProvider provider);
        void UnregisterProvider(IQueuedObjectsProvider provider);
        IQueuedObjectNavigationProvider GetNavigationProvider();
        void RefreshPositions();
    }

    /// <summary>
    /// Supplies the location bubble that shows the queued object icon.
    /// </summary>
    public interface IQueuedObjectNavigationProvider 
    {
        bool IsActive();
        Vector3 GetBubblePosition();
        void DisplayInBubble(IQueuedObjectIcon queuedObjectsObserver);
        /// <summary>
        /// Decides which provider wins the bubble when several are active.
        /// </summary>
        QueuedObjectsProviderPriority GetBubblePriority();
    }
}
