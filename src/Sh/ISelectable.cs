using UnityEngine;

namespace Sh
{
    /// <summary>
    /// Interface for objects can be selected in Location.
    /// </summary>
    public interface ISelectable
    {
        /// <summary>
        /// Executes when object was clicked.
        /// </summary>
        void Select();

        /// <summary>
        /// Indicates that the object contains the point on the screen.
        /// </summary>
        bool ContainsPoint(Vector2 screenPosition);

        /// <summary>
        /// Lowercase name matches Component.gameObject, so any MonoBehaviour meets this member
        /// without extra code.
        /// </summary>
        GameObject gameObject { get; }

        /// <summary>
        /// Indicates that an object should be selected during a visit.
        /// </summary>
        bool ShouldBeSelectedInVisit();
    }
}
