/*
 * Hands out two ability description factories: a default one and one for mercenaries.
 */
namespace Sh.UI
{
	public interface IAbilityDescriptionFactoryContainer
	{
		IAbilityDescriptionFactory GetDefaultFactory();

		IAbilityDescriptionFactory GetMercenaryFactory();
	}
}
