/*
 * A source of queued location objects: priority, visibility, a settable position shift and a
 * navigation provider, plus an event raised on provider change.
 */
using System;
using UnityEngine;

namespace Sh.Location.QueuedObjectsManagement
{
    public interface IQueuedObjectsProvider
    {
        event Action ProviderChanged;
        QueuedObjectsProviderPriority GetPriority();
        Vector3 GetShift();
        bool Visible();
        void SetShift(Vector3 shiftPosition);
        IQueuedObjectNavigationProvider GetNavigationProvider();
    }
}
