/*
 * Hands out two factories assigned in the inspector, a default one and a mercenary one, as
 * IAbilityDescriptionFactory. Each getter returns its field as is, so it returns null if that
 * field was never assigned.
 */
using UnityEngine;

namespace Sh.UI
{
    public class AbilityDescriptionFactoryContainer : MonoBehaviour, IAbilityDescriptionFactoryContainer
    {
        [SerializeField]
        DefaultAbilityDescriptionFactory _defaultFactory;
        [SerializeField]
        MercenaryAbilityDescriptionFactory _mercenaryFactory;

        public IAbilityDescriptionFactory GetDefaultFactory()
        {
            return _defaultFactory;
        }

        public IAbilityDescriptionFactory GetMercenaryFactory()
        {
            return _mercenaryFactory;
        }
    }
}
