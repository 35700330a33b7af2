/*
 * Defines the abstract operations each concrete portal view overrides: setup and teardown, the
 * inactive, battles and shop display states, and a rotation query.
 */
using UnityEngine;

namespace Sh.Portal
{
    public abstract class ConcretePortalView : MonoBehaviour
    {
        public abstract void Init();
        public abstract void Uninit();
        public abstract void SetInactiveState();
        public abstract void SetActiveStateBattles();
        public abstract void SetActiveStateShop();
        public abstract bool ShouldFullyRotate();
    }
}
