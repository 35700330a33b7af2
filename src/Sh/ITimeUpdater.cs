/*
 * Contract for a time updater that raises TimeStepPerformed, keeps registered collections, starts
 * from server time, and pauses while a location loads.
 */
using System;

namespace Sh {

public interface ITimeUpdater
{
    event Action TimeStepPerformed;

    void AddCollection(ITimeDependedObjectsCollection collection);
    void RemoveCollection(ITimeDependedObjectsCollection collection);

    void StartWithServerTime(int currentTime);
    void StopUpdatingLocation();

    void PauseUpdateWhileLoadingLocation();
    void UnpauseUpdateWhileLoadingLocation();
}
}
