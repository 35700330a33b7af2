using UnityEngine;

namespace Sh.MultiProject
{
    /// <summary>
    /// IProjectFactory for HustleCastleProject.
    /// </summary>
    public class HustleCastleProjectFactory : IProjectFactory
    {
        /// <summary>
        /// Each project's factory supplies its own ironSource app key. This one returns a fixed
        /// string.
        /// </summary>
        public string GetIronSourceAppKey()
        {
            return "YOUR_IRONSOURCE_APP_KEY";
        }
    }

    /// <summary>
    /// ProjectFactory provider for the HustleCastleProject.
    /// </summary>
    public class HustleCastleProjectFactoryProvider : MonoBehaviour, IProjectFactoryProvider
    {
        /// <summary>
        /// Builds a new factory on every call. Nothing is cached on the component.
        /// </summary>
        public IProjectFactory CreateProjectFactory()
        {
            return new HustleCastleProjectFactory();
        }
    }
}
