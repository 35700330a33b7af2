/*
 * Holds time-dependent behaviours that can be added, removed, updated and reset.
 */
namespace Sh {
    public interface ITimeDependedObjectsCollection {
        void Update();
        void Reset();
        void AddBehaviour(ITimeDependentBehaviour behaviour);
        void RemoveBehaviour(ITimeDependentBehaviour behaviour);    
    }
}
